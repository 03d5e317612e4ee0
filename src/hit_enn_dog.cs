/*
 * A sword, sword_2 or bullet hit kills this dog once. It spawns particle4 for two seconds,
 * destroys mesh_animated and sets inert to 1, or to 2 for sword_2. Update then counts frames in
 * ygrec. On the first frame it marks the parent's zbb_dog inert and spawns the tth ragdoll
 * textured with the parent's myT. From frame 300 it sinks the ragdoll, and at frame 400 it
 * destroys the ragdoll and the parent. Start must load the ragdoll prefab before any hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class hit_enn_dog : MonoBehaviour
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
    public GameObject pre2;
    GameObject particle;
    public GameObject prefabSound_0;
    public GameObject prefabSound_k;
    public string nameParent;
    public env snts;
    public int sd_index;
    public GameObject parent_of_this;
    ParticleSystem stars3;
    public GameObject parintele;
    public GameObject mesh_animated;

    public int inert;

    public Vector3 bullet;
    public int force_active;
    public int vieti;

    GameObject oasele;
    int once_oase;

    int once_hit;
    public int intre_noi;
    public Component[] bones;
    GameObject ost2;
    int ygrec;

    // Use this for initialization
    void Start()
    {
        once = 0;

        // oasele is the ragdoll prefab that Update instantiates after a hit. Resources.Load only
        // finds it under a Resources folder.
        oasele = (GameObject)Resources.Load("tth", typeof(GameObject));

    }

    public void shoot()
    {


    }

    void OnTriggerEnter(Collider collision)
    {
        // once_hit lets only the first qualifying hit count, so later swords or bullets entering
        // are ignored.
        if (collision.tag == ("sword") && once_hit == 0)
        {
            inert = 1;

            GameObject new_part = Instantiate(particle4, transform.position, Quaternion.identity);

            Destroy(new_part, 2f);
            Destroy(mesh_animated);

            // Retagging the sword to non_sword stops the same sword from matching the sword tests
            // again.
            collision.gameObject.tag = "non_sword";
            once_hit = 1;
        }



        if (collision.tag == ("sword_2") && once_hit == 0)
        {
            // inert 2 differs from 1 only in Update, where the ragdoll keeps its spine and head
            // joints.
            inert = 2;

            GameObject new_part = Instantiate(particle4, transform.position, Quaternion.identity);

            Destroy(new_part, 2f);
            Destroy(mesh_animated);
            collision.gameObject.tag = "non_sword";
            // Unlike the plain sword, a sword_2 object is also destroyed half a second after the
            // hit.
            Destroy(collision.gameObject, 0.5f);
            once_hit = 1;
        }


        // Bullets are destroyed here only when they make the killing hit. After once_hit is set,
        // they are left alone.
        if (collision.tag == ("glont_ego") || collision.tag == ("glont_big"))
        {
            if (once_hit == 0)
            {
                inert = 1;
                GameObject new_part = Instantiate(particle4, transform.position, Quaternion.identity);
                Destroy(new_part, 2f);
                Destroy(mesh_animated);
                Destroy(collision.gameObject);
                once_hit = 1;
            }
        }

    }



    void OnTriggerExit(Collider collision)
    {
        if (collision.tag == ("glont_ego"))
        {

        }

        if (collision.tag == ("glont_big"))
        {

        }

    }



    void treci()
    {

    }



    // Update is called once per frame
    void Update()
    {
        // ygrec counts frames since the hit, so the timings below are in frames and depend on
        // frame rate. For example, at 60 frames per second, sinking starts after 5 seconds and
        // removal comes after about 6.7 seconds.
        if (inert == 1)
        {
            ygrec++;
            force_active++;
            // The parent must carry zbb_dog. Its inert is set again on every frame of the
            // sequence.
            transform.parent.gameObject.GetComponent<zbb_dog>().inert = 1;
            if (mesh_animated)
            {

            }


            // once_oase limits the ragdoll spawn to the first inert frame, so ost2 is set before
            // the later steps use it.
            if (once_oase == 0)
            {
                ost2 = Instantiate(oasele, transform.position, Quaternion.identity);

                // The ragdoll mesh takes the same texture as the live dog, read from the parent's
                // zbb_dog.
                ost2.transform.Find("ego_mesh").GetComponent<Renderer>().material.mainTexture = transform.parent.gameObject.GetComponent<zbb_dog>().myT;

                // Removing the CharacterJoints on Spine1 and Head frees those bones from their
                // connected bodies. The ragdoll therefore comes apart at the spine and neck.
                DestroyImmediate(ost2.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1").GetComponent<CharacterJoint>(), true);
                DestroyImmediate(ost2.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Head").GetComponent<CharacterJoint>(), true);

                Invoke("treci", 2f);

                once_oase = 1;
            }


            // From frame 300, every ragdoll rigidbody is made kinematic and lowered 0.01 units per
            // frame. By frame 400 the parts have sunk about one unit.
            if (ygrec >= 300)
            {
                bones = ost2.GetComponentsInChildren<Rigidbody>();
                foreach (Rigidbody r in bones)
                {
                    r.isKinematic = true;
                    r.transform.position = new Vector3(r.transform.position.x, r.transform.position.y - 0.01f, r.transform.position.z);
                }

            }


            // At frame 400 the ragdoll and the parent are destroyed, and this object goes with its
            // parent.
            if (ygrec >= 400)
            {

                Destroy(ost2);
                Destroy(transform.parent.gameObject);


            }

        }

        // This runs the same frame sequence as inert 1, except that the ragdoll keeps its joints.
        if (inert == 2)
        {
            ygrec++;
            force_active++;
            transform.parent.gameObject.GetComponent<zbb_dog>().inert = 1;
            if (mesh_animated)
            {

            }


            if (once_oase == 0)
            {
                ost2 = Instantiate(oasele, transform.position, Quaternion.identity);

                ost2.transform.Find("ego_mesh").GetComponent<Renderer>().material.mainTexture = transform.parent.gameObject.GetComponent<zbb_dog>().myT;

                Invoke("treci", 2f);

                once_oase = 1;
            }


            if (ygrec >= 300)
            {
                bones = ost2.GetComponentsInChildren<Rigidbody>();
                foreach (Rigidbody r in bones)
                {
                    r.isKinematic = true;
                    r.transform.position = new Vector3(r.transform.position.x, r.transform.position.y - 0.01f, r.transform.position.z);
                }

            }


            if (ygrec >= 400)
            {

                Destroy(ost2);
                Destroy(transform.parent.gameObject);


            }

        }



    }
}
