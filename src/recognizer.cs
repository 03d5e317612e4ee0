/*
 * Each frame it casts a ray straight down, up to 2000 units. The first time it hits a collider
 * with an env component, it adds this object to that env's move_array.
 */
using UnityEngine;

public class recognizer : MonoBehaviour {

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
       
            // once stops the object from being added again on later frames.
            if(once == 0 && snts)
            {
                
                    snts.move_array.Add(this.gameObject);
                
                once = 1;
            }
        }
        }
    }
}
