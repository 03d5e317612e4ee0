/*
 * Tracks whether an "ego_proxi" collider is inside this trigger, using proxi as the flag. When
 * enns_number falls to zero, it shows the level-connection object for one second and then destroys
 * it. Once vazut becomes 1, it starts a timer that calls itself again, re-rolling sd_index while
 * enemies remain. The trigger callbacks and Update share proxi and the once flags, and a pause
 * forces proxi to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class env : MonoBehaviour
{
    public List<GameObject> move_array;
    public List<GameObject> respawn_array;
    public List<GameObject> enn_array;
    public int vazut;
    public int proxi;
    public Transform respawner;
    public Transform ego_coords;
    public int has_elevator;
    public int particular;
    public int enns_number;
    public int kills_number;
    public GameObject link_lev;
    public int lives;
    private int once_active;
    int once_exit;
    private int once_alert_sound;
    public GameObject alertSound;
    public int sd_index;
    public int tm_index;
   
    void Start()
    {
        // move_array and enn_array start as empty lists, so anything assigned in the Inspector is
        // discarded; respawn_array keeps its assigned contents.
        move_array = new List<GameObject>();
        enn_array = new List<GameObject>();
        once_alert_sound = 0;
        // GameObject.Find only returns active objects, so the connection object must be active at
        // load; it stays hidden until enemies are cleared.
        link_lev = GameObject.Find("level_conection");
        if (link_lev)
        {
            link_lev.SetActive(false); 
        }
    }

    void shout_sound()
    {
            // Integer Random.Range excludes the upper bound, so sd_index is 0 to 5.
            sd_index = Random.Range(0, 6);
        if (enns_number > 0)
        {
            // Rescheduling only while enemies remain ends the loop once enns_number reaches zero;
            // the delay is 2 to 19 seconds.
            tm_index = Random.Range(2, 20);
            Invoke("shout_sound", tm_index);
        }

    }

    private void OnTriggerEnter(Collider collision)
    {

        if (collision.gameObject.tag == "ego_proxi")
        {
            // Clearing the flag lets the next exit record a position again.
            once_exit = 0;
            proxi = 1;

        }
    }
    private void OnTriggerStay(Collider collision)
    {

        if (collision.gameObject.tag == "ego_proxi")
        {

            once_exit = 0;
            proxi = 1;

        }
    }
    private void OnTriggerExit(Collider collision)
    {

        if (collision.gameObject.tag == "ego_proxi")
        {
            // once_exit is reset on every enter or stay, so each exit records the player's position once.
            // Throws if "test_respawn" or "ego" is absent.
            if (once_exit == 0)
            {
                GameObject.Find("test_respawn").transform.position = GameObject.Find("ego").transform.position;
                once_exit = 1;
            }
            proxi = 0;

        }
    }
    void reactiveaza()
    {
     

    }
    void renunta()
    {
        if (link_lev)
        {

            Destroy(link_lev);
        }

    }
    void Update()
    {
        // While pauza is 1, proxi is reset to 0 every frame.
        if (orientare_0.pauza == 1)
        {
            proxi = 0;
        }



        if (enns_number <= 0)
        {
            // once_active is set even when link_lev is null, so the reveal is never retried.
            if (once_active == 0)
            {
                if (link_lev)
                {


                    if (link_lev)
                    {
                        link_lev.SetActive(true);
                    }
                    // renunta destroys the connection object one second after it is shown.
                    Invoke("renunta",1f);
                }
                once_active = 1;
            }



        }

        // once_alert_sound latches, so the alert starts only once; sd_index 3, for example, loads
        // "t3" from Resources.
        if (vazut == 1 && once_alert_sound==0)
        {

            sd_index = Random.Range(0, 6);
            alertSound = Resources.Load("t" + sd_index, typeof(GameObject)) as GameObject;

            // The first shout comes after 5 to 9 seconds.
            tm_index = Random.Range(5, 10);
            Invoke("shout_sound", tm_index);
            once_alert_sound = 1;
        }

    }
}
