/*
 * Each frame it casts a ray straight down. On the first env found below, it sets has_elevator to 1
 * and adds this object to respawn_array.
 */
using UnityEngine;

public class respawning : MonoBehaviour {

    public int once;
    public RaycastHit recDown;
    public env snts;
  
    // Use this for initialization
    void Start () {
	
	}
    
      	
	// Update is called once per frame
	void Update () {
        if(Physics.Raycast(transform.position, -transform.up, out recDown, 2000f) )
        {
        if(recDown.collider)
        {
            snts = recDown.collider.GetComponent<env>();
       
            // After registering, the ray still fires every frame but changes nothing.
            if(once == 0 && snts)
            {
               snts.has_elevator = 1; 
                snts.respawn_array.Add(this.gameObject);
                once = 1;
            }
        }
        }
    }
}
