/*
 * At start, snaps the image to its anchor and fades it to transparent over one second; re_fade
 * repeats the fade.
 */
using UnityEngine;
using UnityEngine.UI;

public class type : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		
		this.GetComponent<RectTransform> ().anchoredPosition = new Vector2(0, 0);
		GetComponent<Image>().CrossFadeAlpha(0,1,false);
		
	}
	
	
	public void re_fade () {
		
		GetComponent<Image>().CrossFadeAlpha(0,1,false);
		
	}
}
