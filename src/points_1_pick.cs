/*
 * Same pickup flow for another stat: an ego-tagged entry plays the pick sound, adds 50 to
 * parametrii_ego.my_var_4 up to my_var_4_max, and destroys the pickup.
 */
using UnityEngine;

public class points_1_pick : MonoBehaviour
{
    GameObject egos;
    float distanceVisible;
    int onceV;
    GameObject prefabSound;
    
    GameObject pre2;
    
    GameObject take_points;

    void Start ()
    {
        egos = GameObject.Find("Capsule");
        prefabSound = (GameObject)Resources.Load("ego_pick_0_sound", typeof(GameObject));
    }

    void OnTriggerEnter(Collider collision)
    {
        
        
        
        if(collision.gameObject.tag == "ego")
        {
            
            
            GameObject instantiatedSound = Instantiate(prefabSound, transform.position, Quaternion.identity);
            Destroy(instantiatedSound, 2.0f);
            
            
            // Destroy is deferred to the end of the frame, so onceV keeps a repeat trigger from
            // adding twice.
            if (onceV == 0)
            {
                parametrii_ego.my_var_4 += 50;
                // Example: at 1180 with a max of 1200, 1180 + 50 = 1230 is clamped to 1200.
                if (parametrii_ego.my_var_4 >= parametrii_ego.my_var_4_max)
                {
                    parametrii_ego.my_var_4 = parametrii_ego.my_var_4_max;
                }
                Destroy(this.gameObject, 0f);
                onceV = 1;
            }
        }
    
       
    }

    void Update ()
    {
        
        
    }
    
}
