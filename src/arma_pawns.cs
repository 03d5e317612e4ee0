/*
 * Spawns a short-lived particle burst at an object tagged ego when it enters this trigger, and
 * allows another burst only after it leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class arma_pawns : MonoBehaviour {

    public float inPush;
    public int once;
    public int vatamarea;
    public ParticleSystem stars;
    public int musca_once;

    void Start() {
        inPush = 0;
        GameObject sangea = (GameObject)Resources.Load("sange_hit", typeof(GameObject));
        vatamarea = 100;
    }

    void OnTriggerStay(Collider collision) {
        // The once flag stops a new burst on every physics step while the collider stays inside.
        if (collision.tag == "ego" && once == 0) {
            ParticleSystem clone = Instantiate(stars, collision.transform.position, transform.rotation);
            Destroy(clone.gameObject, 2);
            once = 1;
        }
    }

    void OnTriggerExit(Collider collision) {
        if (collision.tag == "ego") {
            // Clearing the flag lets the next entry spawn another burst.
            once = 0;
        }
    }


    void Update() {


    }
}
