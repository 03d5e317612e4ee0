using UnityEngine;

public class Trg : MonoBehaviour {

	/// <summary>
	/// 1 while the feet touch something, 0 when the last collider inside leaves.
	/// </summary>
	public static int inContact;

	int inside;

	void Start () {
	}

	void OnTriggerEnter(Collider collision) {
		inside = inside + 1;
		inContact = 1;
	}

	void OnTriggerExit(Collider collision) {
		inside = inside - 1;
		if (inside == 0) {
			inContact = 0;
		}
	}
}
