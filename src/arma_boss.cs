/*
 * Boss hit zone: an "ego" entering sets smulge to 1. While the parent's zbb_boss.inert is 0,
 * Update then takes 10 from parametrii_ego.my_var_3, clamped at 0, and clears smulge. Each entry
 * therefore deals one hit. If inert is nonzero on entry, the hit waits until it returns to 0 or
 * the ego leaves.
 */
using UnityEngine;

public class arma_boss : MonoBehaviour {

    public float inPush;

    public int once;

    public int vatamarea;

    public ParticleSystem stars;

    public int cut_01;

    public int smulge;

    orientare_0 controls;
	
	public GameObject corpul_parinte;

    void Start () {
	
	once = 0;
    inPush = 0f;
	cut_01 = 1;	
	controls = GameObject.Find("ego").GetComponent<orientare_0>();      
		
	}
	
	void OnTriggerEnter (Collider collision) {
	   if (collision.tag == "ego") { 
	   smulge = 1;	   
	 
		}
		
		
	}	
	
	
	void OnTriggerExit (Collider collision) {
	   if (collision.tag == "ego") { 
	   smulge = 0;
	   
		}
		
		
	}		
	
	
	void Update () {
		
		if (corpul_parinte.GetComponent<zbb_boss>().inert == 0 && smulge == 1) {
	    	
		 parametrii_ego.my_var_3 = parametrii_ego.my_var_3 - 10;
		 if (parametrii_ego.my_var_3 <= 0) {
			 parametrii_ego.my_var_3 = 0;
			// once limits the pauza request to the first time my_var_3 reaches 0, and it only
			// changes pauza when it is 0.
			if (once == 0) {	 
			  if (orientare_0.pauza == 0) {	 
			 orientare_0.pauza = 1;		 
				}
			 once = 1;
			} 
		}
		
	    smulge = 0;}
	 
		
	}


}
