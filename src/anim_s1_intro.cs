/*
 * At 8 s after Start it sets bg_scene_0.loading to "ies", and at 12 s it destroys its own game
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class anim_s1_intro : MonoBehaviour {

  public static int once;

    float fond_loud;
    public string loading;
    float scaling;	
	GameObject fade_0;
	public string nivelul;
	int once_press;
	static bool AudioBegin = false;
	
	

	void Start () {
     Invoke("k_nivelul", 8);
	 
     Invoke("d_nivelul", 12);	
	}
	
	void k_nivelul () {
	   bg_scene_0.loading = "ies";		
	}
	
	void d_nivelul () {
	  Destroy(gameObject);	
		
		
	}
}
