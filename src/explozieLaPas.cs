/*
 * When a collider named "schela_mare" enters the trigger, this object spawns smoke and a
 * "pod_broke" prefab above itself and moves its parent to the origin. After 2.5 seconds it
 * destroys the parent, and the pieces one second later. The object must have a parent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class explozieLaPas : MonoBehaviour
{
	private ParticleSystem stars;
	private GameObject stars2;
	public GameObject ns;
	public int valoare;
	int once;
	private GameObject st2;
	public Component[] bones;

	void Start () {


		GameObject prefab_fum = Resources.Load("death_smoke", typeof(GameObject)) as GameObject;
		stars = prefab_fum.GetComponent<ParticleSystem>();

		stars2 = Resources.Load("pod_broke", typeof(GameObject)) as GameObject;


	}

	void OnCollisionEnter (Collision collision) {

		if (collision.gameObject.tag == "ego_proxi") {

		}

	}
	void OnTriggerEnter (Collider collision) {

        // The match is by object name, not by tag.
        if (collision.gameObject.name == "schela_mare")
        {

            la_impact();
        }

    }


	
	public void la_impact(){


		Vector3 pozitia=new Vector3(transform.position.x,transform.position.y+1.5f,transform.position.z);

		var rotatia=transform.rotation;

		// Moving the parent also moves this child, but pozitia was captured first, so the effects
		// appear at the original spot.
		transform.parent.position=new Vector3(0,0,0);


		var fum=Instantiate(stars,pozitia,rotatia);
		 st2=Instantiate (stars2, pozitia, rotatia);


		bones = st2.GetComponentsInChildren<Rigidbody>();
		Destroy (fum.gameObject, 5);

		Invoke ("cad", 2.5f);
	} 

    void cad()
    {
        // Destroying the parent also removes this child, but Destroy takes effect at the end of
        // the frame, so the rest of cad still runs.
        Destroy(transform.parent.gameObject, 0);
        // The pieces stay in the scene 3.5 seconds in total after impact.
        Destroy(st2, 1);


        foreach (Rigidbody x in bones)
            x.GetComponent<Collider>().isTrigger = true;
    }
	
}
