using UnityEngine;
using UnityEngine.UI;

public class hit_enn_boss : MonoBehaviour
{

    public float inPush;
    public int once;
    public int once_rel;
    public int arma;
    public int norm_1;
    public int r_index;
    public string inermediar;
    public Transform fff;
    public GameObject particle4;
    ParticleSystem stars4;
    public GameObject prefabSound_0;
    public GameObject prefabSound_k;
    public string nameParent;
    public env snts;
    public int sd_index;
    public GameObject parent_of_this;

    public GameObject mesh_animated;
    public int inert;

    public GameObject to_hit;
    public Vector3 bullet;
    public int force_active;
    public int vieti = 5;





    // Use this for initialization
    void Start()
    {




        once = 0;

    }

    public void shoot()
    {


    }


    void OnTriggerEnter(Collider collision)
    {



        if (collision.tag == ("glont_ego") || collision.tag == ("glont_big"))
        {
            // Every bullet that enters counts once: it is destroyed here.
            bullet = collision.transform.forward;
            vieti = vieti - 1;
            if (vieti <= 0)
            {
                inert = 1;
            }
            Destroy(collision.gameObject);
        }



        if (collision.tag == ("glont_big"))
        {




        }





    }



    /// <summary>
    /// Clears once when a bullet of either tag leaves.
    /// </summary>
    void OnTriggerExit(Collider collision)
    {
        if (collision.tag == ("glont_ego") || collision.tag == ("glont_big"))
        {
            once = 0;

        }

    }



    // Update is called once per frame
    void Update()
    {
        // Inert is set once vieti runs out. From that point, four frames push to_hit with two impulses of
        // 30 (up and along bullet), and the fifth frame destroys this object. Example:
        // force_active 0 gives pushes at 1 to 4 and removal at 5. The parent needs zbb_boss and
        // mesh_animated needs bones_bs_control.
        if (inert == 1)
        {
            force_active++;
            transform.parent.gameObject.GetComponent<zbb_boss>().inert = 1;
            mesh_animated.GetComponent<bones_bs_control>().inert = 1;
            if (force_active < 5)
            {
                to_hit.GetComponent<Rigidbody>().AddForce(transform.up * 30, ForceMode.Impulse);
                to_hit.GetComponent<Rigidbody>().AddForce(bullet * 30, ForceMode.Impulse);
            }
            if (force_active >= 5)
            {
                Destroy(gameObject);
            }

        }




    }
}
