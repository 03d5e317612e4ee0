/*
 * Times the extraction sequence. At 8 s after Start it sets bg_scene_0.loading to "ies", and at 9
 * s it fades in the "perdea" image over one second. A second later it loads "no_epic" from scene
 * "no_11" and "05_level_checkpoints" from any other scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class anim_s1_extract : MonoBehaviour {

    public static int once;

    float fond_loud;
    public string loading;
    float scaling;	
	GameObject fade_0;
	public string nivelul;
	int once_press;
	static bool AudioBegin = false;
	
	

	void Start () {
     fade_0 = GameObject.Find("perdea");		
     Invoke("k_nivelul", 8);
	 
     Invoke("move_further", 9);	
	}
	
	void move_further () {

	fade_0.GetComponent<Image>().CrossFadeAlpha(1, 1f, false);
	Invoke("e_nivelul", 1f);	
	}
	
	void e_nivelul () {
	// The two tests are complementary, so exactly one LoadScene runs.
	if (SceneManager.GetActiveScene().name != "no_11" ) {
	 SceneManager.LoadScene("05_level_checkpoints");
	}	
    if (SceneManager.GetActiveScene().name == "no_11" ) {
	 SceneManager.LoadScene("no_epic");
	}	

	}
	
	void k_nivelul () {
	   bg_scene_0.loading = "ies";		
	}
	
	void d_nivelul () {
	  Destroy(gameObject);	
		
		
	}
}
