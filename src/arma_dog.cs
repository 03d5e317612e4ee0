/*
 * Mirrors the parent dog's bite into the ego's orientare_0.muscat. While zbb_dog.movement is
 * "loveste" and inert is 0, this instance holds +1, with smulge marking the hold. When either
 * condition ends, it gives the 1 back, so each dog adds at most 1.
 */
using UnityEngine;

public class arma_dog : MonoBehaviour {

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
	
	
	void Update () {
		
		if (corpul_parinte.GetComponent<zbb_dog>().movement == "loveste" && corpul_parinte.GetComponent<zbb_dog>().inert == 0 && smulge == 0 ) {
	    controls.muscat = controls.muscat + 1;	
         smulge = 1;		 
		}
		
		// Only inert == 1 releases; inert values other than 0 and 1 neither add nor remove.
		if (corpul_parinte.GetComponent<zbb_dog>().movement != "loveste"  || corpul_parinte.GetComponent<zbb_dog>().inert == 1) {
		 if (smulge == 1) {	
		  controls.muscat = controls.muscat - 1;	
		 smulge = 0;	
				}
		}
		
		
	}


}
