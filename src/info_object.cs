/*
 * Trigger zones that show tutorial hints or finish the level. Start loads the "01_hell_y_extract"
 * prefab, hides the shared atentionare text at y 500 and records an "atentionare_end" zone in
 * orientare_0.re_place. When "ego" enters, the object's name picks the hint; it fades in, then
 * after 15 s repune fades it and distruge parks it. The end zone acts only after points_0_pick
 * sets once_end. It advances and saves the mission number, resets the countdown, spawns the
 * extraction prefab and sets orientare_0.pauza to 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class info_object : MonoBehaviour {

  public int once;
  /// <summary>
  /// once_end is static, so every zone in the scene shares it, and each zone's Start resets it to
  /// 0.
  /// </summary>
  public static int once_end;
  public GameObject atentionare;
  
  public GameObject prefab_extract;
	public GameObject move_object;	
	
	void Start () {
  prefab_extract = (GameObject)Resources.Load("01_hell_y_extract", typeof(GameObject));		 
  once = 0;	
	// A zero-duration CrossFadeAlpha hides the text immediately, before it is moved.
	atentionare.GetComponent<Text>().CrossFadeAlpha(0, 0.0f, false); 
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, 500f);
    once_end = 0;
	
	if (gameObject.name == "atentionare_end") {
	  orientare_0.re_place = "atentionare_end";	
		
	}
		
	}
	
	void OnTriggerEnter(Collider collision) {
		
		
		
	// once blocks repeat triggers while the ego stays inside; OnTriggerExit clears it, so
	// re-entering shows the hint again.
	if (collision.gameObject.tag == "ego" && once == 0) {	
		
	if (name == "atentionare_jump") {
    atentionare.GetComponent<Text>().text = "press forward button and tap the right screen to make large jumps from one building to another, or to reach suspended platforms";		
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, -10f);
	
	atentionare.GetComponent<Text>().CrossFadeAlpha(1, 0.3f, false);
	// Re-entering within 15 s schedules another repune, and each one fades and parks the text.
	Invoke("repune", 15f);
    }
    if (name == "atentionare_grab") {
    atentionare.GetComponent<Text>().text = "use left game buttons for different mode actions, for change into fight with gun or melee, push or grab objects, jump over objects";		
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, -10f);
	
	atentionare.GetComponent<Text>().CrossFadeAlpha(1, 0.3f, false);
	Invoke("repune", 15f);
    }	
	
    if (name == "atentionare_zombies") {
    atentionare.GetComponent<Text>().text = "take care of zombies, they hit very strong, and you need two shoots to take them down, for the big fella you will need 5 bullets to get it";		
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, -10f);
	
	atentionare.GetComponent<Text>().CrossFadeAlpha(1, 0.3f, false);
	Invoke("repune", 15f);
    }	
    if (name == "atentionare_boss") {
    atentionare.GetComponent<Text>().text = "take care of your ammo";		
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, -10f);
	
	atentionare.GetComponent<Text>().CrossFadeAlpha(1, 0.3f, false);
	Invoke("repune", 15f);
    }	
	
	
	// While once_end is still 0, entering does nothing here but still sets once. Leaving clears
	// once, so the zone works when the ego returns after the pickup.
	if (name == "atentionare_end" && once_end == 1) {
		
     if (SceneManager.GetActiveScene().name != "no_11" ) {		
     atentionare.GetComponent<Text>().text = "You made it! Go further !";
	 }		
     if (SceneManager.GetActiveScene().name == "no_11" ) {		
     atentionare.GetComponent<Text>().text = "You made it!";
	 }		
	 
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, -20f);
	atentionare.GetComponent<Text>().CrossFadeAlpha(1, 0.3f, false);
	
	
	// The mission number advances by scene: "no_1" → 2 through "no_10" → 11, and "no_11" wraps to
	// 1. Other scene names leave my_var_5 unchanged.
	if (SceneManager.GetActiveScene().name == "no_1") {
    parametrii_ego.my_var_5 = 2;	
    }	
	if (SceneManager.GetActiveScene().name == "no_2") {
    parametrii_ego.my_var_5 = 3;	
    }	
	if (SceneManager.GetActiveScene().name == "no_3") {
    parametrii_ego.my_var_5 = 4;	
    }	
	if (SceneManager.GetActiveScene().name == "no_4") {
    parametrii_ego.my_var_5 = 5;	
    }	
	if (SceneManager.GetActiveScene().name == "no_5") {
    parametrii_ego.my_var_5 = 6;	
    }		
	if (SceneManager.GetActiveScene().name == "no_6") {
    parametrii_ego.my_var_5 = 7;	
    }		
	
	if (SceneManager.GetActiveScene().name == "no_7") {
    parametrii_ego.my_var_5 = 8;	
    }		
	if (SceneManager.GetActiveScene().name == "no_8") {
    parametrii_ego.my_var_5 = 9;	
    }		
	if (SceneManager.GetActiveScene().name == "no_9") {
    parametrii_ego.my_var_5 = 10;	
    }		
	if (SceneManager.GetActiveScene().name == "no_10") {
    parametrii_ego.my_var_5 = 11;	
    }		
	if (SceneManager.GetActiveScene().name == "no_11") {
    parametrii_ego.my_var_5 = 1;	
    }	
	
	// salveaza runs after both values are set, so the save includes the new mission number.
	parametrii_ego.my_var_started = 1;
	parametrii_ego.salveaza();
	
	// This clears the 1 that points_0_pick sets in "no_11" when it arms the countdown.
	react.start_count = 0;
	
	GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().countdown_back();	
	
	Instantiate(prefab_extract, transform.position, Quaternion.identity);	

	orientare_0.pauza = 2;
	
    }	

	
    if (name == "atentionare_macara") {
    atentionare.GetComponent<Text>().text = "the crane is started rotate, run and try to jump over the moving platform";		
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, -20f);
	
	atentionare.GetComponent<Text>().CrossFadeAlpha(1, 0.3f, false);
	
	Invoke("repune", 15f);
	
	// GetComponent returns null when move_object has no boat_rot, so py is changed only where that
	// component exists.
	if (move_object.GetComponent<boat_rot>()) {	
	 move_object.GetComponent<boat_rot>().py = 0.03f;	
    }
	
	}
	
	// once is set even when the name matches no branch.
	once = 1;
	
	
	
	}
	
	}
	
	void OnTriggerExit(Collider collision) {

	once = 0;
	
	}
	
	/// <summary>
	/// repune fades over 0.2 s, and distruge parks the text once that fade ends.
	/// </summary>
	void repune () {
		atentionare.GetComponent<Text>().CrossFadeAlpha(0, 0.2f, false);
		Invoke("distruge", 0.2f);
	}


	void distruge () {
		atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, 500f);
	}
	
}
