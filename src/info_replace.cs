/*
 * When an object tagged ego enters this trigger, this stores the object's own name in the static
 * orientare_0.re_place.
 */
using UnityEngine;
using UnityEngine.UI;

public class info_replace : MonoBehaviour
{


    public int once;
    public static int once_end;
    public GameObject atentionare;
    public GameObject prefab_extract;
    public GameObject move_object;
    // Use this for initialization
    void Start()
    {


    }


    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == ("ego"))
        {
            // Each entry overwrites the value, so it holds the name of the zone entered most
            // recently.
            orientare_0.re_place = gameObject.name;
        }




    }










}
