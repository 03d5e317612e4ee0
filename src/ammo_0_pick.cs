/*
 * A pickup: when an "ego"-tagged collider enters, it plays the "ego_pick_0_sound" prefab for two
 * seconds, adds 5 to parametrii_ego.my_var_0 capped at my_var_0_max, then destroys itself.
 */
using UnityEngine;

public class ammo_0_pick : MonoBehaviour {

	GameObject egos;		
	float distanceVisible;		
	int onceV;
	GameObject prefabSound;
	GameObject pre2;	
	GameObject take_points;
	
	void Start () {
		
	egos = GameObject.Find("Capsule");	
	prefabSound = (GameObject)Resources.Load("ego_pick_0_sound", typeof(GameObject));			
		
	}
	
	void OnTriggerEnter(Collider collision) {
		
		
	if (collision.gameObject.tag == "ego") {
	GameObject instantiatedSound = Instantiate(prefabSound, transform.position, Quaternion.identity);	
    Destroy (instantiatedSound, 2.0f);		
		
	if (onceV == 0) {
		parametrii_ego.my_var_0 = parametrii_ego.my_var_0 + 5;
		// For example, 18 + 5 = 23 with a max of 20 stores 20.
		if (parametrii_ego.my_var_0 >= parametrii_ego.my_var_0_max) {
        parametrii_ego.my_var_0 = 	parametrii_ego.my_var_0_max;
		}
	Destroy(gameObject, 0f);
	// onceV stops a second trigger before the end-of-frame destroy from adding again, though that
	// sound still plays.
	onceV = 1;
	}
	
	}
	
	
	
	}
	
	void Update () {
		
		
	}
	
}
