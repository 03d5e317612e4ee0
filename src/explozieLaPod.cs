/*
 * On a trigger contact with an object tagged ego_proxi, this spawns a smoke particle effect and a
 * pieces prefab 1.5 units above this object and moves the parent to the world origin. 2.5 seconds
 * later, cad destroys the parent and the pieces. Start must run first, because it loads both
 * prefabs from Resources.
 */
using UnityEngine;

public class explozieLaPod : MonoBehaviour
{
    private ParticleSystem stars;
    private GameObject stars2;
    public GameObject ns;
    public int valoare;
    int once;
    GameObject st2;
    public Component[] bones;
    // Use this for initialization
    void Start()
    {
        GameObject prefab_fum = (GameObject)Resources.Load("death_smoke", typeof(GameObject));
        stars = prefab_fum.GetComponent<ParticleSystem>();
        stars2 = (GameObject)Resources.Load("bucati", typeof(GameObject));
    }


    void OnCollisionEnter(Collision collision)
    {
        if ((collision.gameObject.tag == ("ego_proxi")))
        {

        }
    }
    void OnTriggerEnter(Collider collision)
    {
        if ((collision.gameObject.tag == ("ego_proxi")))
        {
            la_impact();
        }
    }

    public void la_impact()
    {
        Vector3 pozitia = new Vector3(transform.position.x, transform.position.y + 1.5f, transform.position.z);
        Quaternion rotatia = transform.rotation;
        // The parent is moved to the origin at once, while its destruction waits for cad.
        transform.parent.position = new Vector3(0, 0, 0);
        ParticleSystem fum = Instantiate(stars, pozitia, rotatia);


        st2 = Instantiate(stars2, pozitia, rotatia);
        // bones keeps the rigidbodies of the spawned pieces so that cad can reach their colliders
        // later.
        bones = st2.GetComponentsInChildren<Rigidbody>();

        Destroy(fum.gameObject, 5f);
        // cad is called by name, so renaming that method breaks this delayed call without a
        // compile error.
        Invoke("cad", 2.5f);




    }
    void cad()
    {
        Destroy(transform.parent.gameObject, 0f);
        Destroy(st2, 1f);

        // Each rigidbody here needs a Collider, because GetComponent returns null otherwise. As
        // triggers, the pieces stop colliding for the last second before st2 is destroyed.
        foreach (Rigidbody r in bones)
        {
            r.GetComponent<Collider>().isTrigger = true;
        }

    }


}
