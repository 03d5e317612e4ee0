/*
 * When hit by a "sword_2" collider or trigger, this object spawns smoke and a pieces prefab 1.5
 * units above itself, then moves itself to the world origin. Start loads both prefabs, so
 * la_impact depends on Start having run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class explozieLaImpact : MonoBehaviour
{
	private ParticleSystem stars;
	private GameObject stars2;
	public GameObject ns;
	public int valoare;
	private GameObject st2;
	public Component[] bones;
	public GameObject aim_text;
	// Use this for initialization
	void Start () {


		GameObject prefab_fum = Resources.Load("death_smoke", typeof(GameObject)) as GameObject;
		stars = prefab_fum.GetComponent<ParticleSystem>();

		stars2 = Resources.Load("bucati", typeof(GameObject)) as GameObject;
		

	}

	void OnCollisionEnter (Collision collision) {

			if (collision.gameObject.tag == "sword_2") {

			la_impact ();
		}

	}
	void OnTriggerEnter (Collider collision) {

		if (collision.tag == "sword_2") {

			la_impact ();
		}

	}


	public void la_impact(){


		// For example, a position of (2,0,4) spawns the effects at (2,1.5,4).
		Vector3 pozitia=new Vector3(transform.position.x,transform.position.y+1.5f,transform.position.z);

		var rotatia=transform.rotation;

		// The object is moved to the origin rather than destroyed, so it stays alive.
		transform.position=new Vector3(0,0,0);


		if (aim_text) Destroy(aim_text,0);

		// Instantiating a ParticleSystem component clones its whole GameObject, which is destroyed
		// after 5 seconds.
		var fum=Instantiate(stars,pozitia,rotatia);
		 st2=Instantiate (stars2, pozitia, rotatia);


		bones = st2.GetComponentsInChildren<Rigidbody>();
		Destroy (fum.gameObject, 5);

		Invoke ("cad", 0);
	} 

	void cad(){

		// Each Rigidbody piece needs a Collider on the same object, or this line throws.
		foreach (Rigidbody x in bones)
			x.GetComponent<Collider> ().isTrigger = true;

	}
}
