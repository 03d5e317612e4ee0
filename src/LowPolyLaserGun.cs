/*
 * While orientare_0.game_mode is "fight", each frame snaps this beam to "shoot_dummie_1", aims it
 * along that object's forward and raycasts. If the first collider hit is tagged "sense_enn", local
 * z scale stretches to the hit distance; any other hit, no hit or another mode sets z scale to 0,
 * hiding the beam.
 */
using UnityEngine;

public class LowPolyLaserGun : MonoBehaviour {
     
    float distanceToHitPoint;
    float skw;
	GameObject shoot_dummie;

    void Start () {
	  
      shoot_dummie = GameObject.Find("shoot_dummie_1");		
      // This starting length lasts only until the first Update overwrites it.
      GetComponent<Transform>().localScale = new Vector3(1, 1, 6);
		
     }

     void Update () {
	 
     if (orientare_0.game_mode == "fight") {
	 
     GetComponent<Transform>().position = shoot_dummie.transform.position;
     GetComponent<Transform>().forward = shoot_dummie.transform.forward;
     RaycastHit hit;

    if (Physics.Raycast(GetComponent<Transform>().position, GetComponent<Transform>().forward, out hit))
        {
            if (hit.collider.gameObject.tag == "sense_enn")
            {
                distanceToHitPoint = Vector3.Distance(GetComponent<Transform>().position, hit.point);
                // For example, a hit 7.5 units away gives scale (1, 1, 7.5).
                GetComponent<Transform>().localScale = new Vector3(1, 1, distanceToHitPoint);
                

            }
	       else
            {
                 GetComponent<Transform>().localScale = new Vector3(1, 1, 0);
            }
        }
        else
        {
            GetComponent<Transform>().localScale = new Vector3(1, 1, 0);
        }

        
		}
		
		else  {
         // Outside fight mode the beam is also moved to the world origin.
         GetComponent<Transform>().position = new Vector3(0f, 0f, 0f);	
		 GetComponent<Transform>().localScale = new Vector3(1, 1, 0);
		}
		
     }


}
