/*
 * At start, fades the image out over one second; re_fade snaps it to its anchor and fades it back
 * to opaque.
 */
using UnityEngine;
using UnityEngine.UI;

public class type_to_scene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		GetComponent<Image>().CrossFadeAlpha(0,1,false);
		
		
		
	}
	
	 public void re_fade () {
		
		this.GetComponent<RectTransform> ().anchoredPosition = new Vector2(0, 0);
		GetComponent<Image>().CrossFadeAlpha(1,0.5f,false);
		
	}
}
