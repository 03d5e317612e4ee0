/*
 * A melee hit box. While the static once flag is 0, entering a trigger named sense sets inert on a
 * soldier or zombie hit component, and a zombie hit also spawns blood_hit and a random impact
 * sound. Any sense hit sets once to 1, so a swing lands only once. A trigger named gard_destruct
 * gets la_impact called instead.
 */
using UnityEngine;


public class melee_ego : MonoBehaviour 
{
    public float inPush;
    
    
    /// <summary>
    /// Static, so one flag is shared by every melee_ego instance; 0 means a hit can land, 1 means
    /// it is spent.
    /// </summary>
    public static int once;
    public int arma;
    public int norm_1;

    public GameObject dumm_hit;

    ParticleSystem stars2;
    GameObject particle;
    ParticleSystem stars3;
    public GameObject prefabSound_0;
    
    public RaycastHit recDown;

    public static int inContact;
    
    public GameObject obj_jump;

    public GameObject pre2;
    int chose_action;

    void Start()
    {
        
        // Start disarms the hit, so nothing registers until once is set back to 0.
        once = 1;
        
        pre2 = (GameObject)Resources.Load("blood_hit", typeof(GameObject)); 


    }

    public void aud_shoot_reload()
    {
        
        
        
        
    }
    
    
    
    void OnTriggerEnter(Collider collision)
    
    {
        
        if (collision.gameObject.name == "sense" && once == 0)
        {
            
            if(collision.gameObject.GetComponent<hit_enn_soldier>())
            {
            
                 collision.gameObject.GetComponent<hit_enn_soldier>().inert = 1;
            
            }
            
            if(collision.gameObject.GetComponent<hit_enn_zombie>())
            {
            
                 collision.gameObject.GetComponent<hit_enn_zombie>().inert = 1;
                 
                
                Instantiate(pre2, transform.position, Quaternion.identity);
                
                
                
                
                    // Integer Random.Range excludes the upper bound, so the index is 0 to 3, which
                    // loads impact_0_sound through impact_3_sound.
                    chose_action = Random.Range(0,4);
                    prefabSound_0 = (GameObject)Resources.Load("impact_" + chose_action + "_sound", typeof(GameObject));
           
          
                    GameObject instantiatedSound = Instantiate(prefabSound_0, transform.position, transform.rotation);
           
                    
                    Destroy(instantiatedSound, 2.0f);
                
                
            }
            
            // Set after any sense hit, including one with neither hit component, so one swing
            // cannot hit twice.
            once = 1;
        }
        
        
        // This branch leaves once at 0, so gard_destruct impacts can repeat while the hit stays
        // armed.
        if(collision.gameObject.name == "gard_destruct" && once == 0)
        
        {
            collision.gameObject.GetComponent<explozieLaImpact>().la_impact();
        }
        
        
    
    }
    
    
}
