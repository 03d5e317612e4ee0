/*
 * The level objective pickup. On the first "ego" contact it plays the pickup sound and sets
 * info_object.once_end so the end zone can finish the level. It also shows a per-scene message for
 * "no_1" to "no_11". In "no_11" it additionally starts the HUD countdown and sets final_declansat
 * and react.start_count to 1. The object is moved to y −500 rather than destroyed, so its Invoke
 * calls still run: repune after 8 s, then distruge 0.4 s later, which destroys it and parks the
 * text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class points_0_pick : MonoBehaviour {

	GameObject egos;		
	float distanceVisible;		
	int onceV;
	GameObject prefabSound;
	GameObject pre2;	
	GameObject take_points;
	public GameObject atentionare;
	/// <summary>
	/// This is static and reset to 0 by Start, so each scene load begins with the countdown not
	/// armed.
	/// </summary>
	public static int final_declansat;
	
	void Start () {
		
	egos = GameObject.Find("Capsule");	
	prefabSound = (GameObject)Resources.Load("ego_pick_0_sound", typeof(GameObject));		
	atentionare.GetComponent<Text>().CrossFadeAlpha(0, 0.0f, false);
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, 500f);
	final_declansat = 0;
	
	}
	
	void OnTriggerEnter(Collider collision) {
		
		
	if (collision.gameObject.tag == "ego") {
	GameObject instantiatedSound = Instantiate(prefabSound, transform.position, Quaternion.identity);	
    Destroy (instantiatedSound, 2.0f);		
		
	// onceV makes the messages and countdown happen once, even if another trigger arrives before
	// the move.
	if (onceV == 0) {
	 info_object.once_end = 1;
	 if (SceneManager.GetActiveScene().name == "no_1") {
     atentionare.GetComponent<Text>().text = "The post is abandoned\nOnly the helicopter can take you back\nFind the way back to extraction";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_2") {
     atentionare.GetComponent<Text>().text = "The serum containers are intact\nTake care of your return";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_3") {
     atentionare.GetComponent<Text>().text = "The pilot is no longer here\nCome back with the radio station";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_4") {
     atentionare.GetComponent<Text>().text = "The container is not broken\nYou are still very careful ! ";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_5") {
     atentionare.GetComponent<Text>().text = "Bring it back\nEvery single bullet ";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_6") {
     atentionare.GetComponent<Text>().text = "These documents are very important\nSo is your return.";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_7") {
     atentionare.GetComponent<Text>().text = "The stalker was one like you\nBut he died on the way back ....";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_8") {
     atentionare.GetComponent<Text>().text = "Nothing alive here...\n Come back safe!";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_9") {
     atentionare.GetComponent<Text>().text = "This will help!\nWe are waiting you with the chopper ";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_10") {
     atentionare.GetComponent<Text>().text = "Hard!\nBe careful with returning way...";		 
     }
	 if (SceneManager.GetActiveScene().name == "no_11") {
	 // This is the only scene that arms the countdown; info_object's end zone later calls
	 // countdown_back and resets react.start_count to 0.
	 atentionare.GetComponent<Text>().text = "A countdown device just armed \ninside these nuclear warheads!\nYou have only few minutes left to run back!";	
	 
     GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().countdown_move();

	 final_declansat = 1;
	 react.start_count = 1;
	 
	 }
	 
	atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, -20f);
	atentionare.GetComponent<Text>().CrossFadeAlpha(1, 0.3f, false);
	// The message shows for 8 s. repune then fades it over 0.3 s, and distruge waits 0.4 s, so the
	// fade ends before destruction.
	Invoke("repune", 8f);
	
	
	// Moving far away ends contact and hides the pickup while keeping this component alive for the
	// pending Invoke calls.
	transform.position = new Vector3(0f, -500f, 0f);
	onceV = 1;
	}
	
	}
	
	
	
	}
	
	void repune () {
		atentionare.GetComponent<Text>().CrossFadeAlpha(0, 0.3f, false);
		Invoke("distruge", 0.4f);
	}
	
	void distruge () {
		Destroy(gameObject, 0f);
		atentionare.GetComponent<RectTransform>().anchoredPosition=new Vector2(0f, 500f);
	}
	
}
