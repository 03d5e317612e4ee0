/*
 * Sets inPush to 1 when any trigger contact begins and to 0 when any contact ends, so the first
 * exit clears it even while other colliders still overlap.
 */
using UnityEngine;

public class env_contact: MonoBehaviour
{

	public float inPush;
		
	void Start ()
	{

	    inPush = 0;
		
	}
	
	void OnTriggerEnter(Collider collision)
	{
      inPush = 1;
    }

   void OnTriggerStay(Collider collision)
	{
   
   }
   
	void OnTriggerExit(Collider collision)
	{

	   inPush = 0;
	}
	
}
