/*
 * Removes this object and the assigned support object at once when anything tagged sword_2 touches
 * it, either by a solid collision or by a trigger overlap.
 */
using UnityEngine;

public class explozieLaTaiere : MonoBehaviour
{
    private ParticleSystem stars;
    private GameObject stars2;
    public GameObject ns;
    public int valoare;
    GameObject st2;
    public GameObject support;
    // Use this for initialization
    void Start()
    {

    }


    void OnCollisionEnter(Collision collision)
    {
        if ((collision.gameObject.tag == ("sword_2")))
        {


            Destroy(this.gameObject, 0);
            // support must be assigned in the Inspector. The collision path checks the tag of
            // collision.gameObject, while the trigger path checks the collider's own tag.
            Destroy(support.gameObject, 0f);
        }
    }
    void OnTriggerEnter(Collider collision)
    {
        if (collision.tag == ("sword_2"))
        {
            Destroy(this.gameObject, 0);
            Destroy(support.gameObject, 0f);
        }
    }
}
