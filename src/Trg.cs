using UnityEngine;

public class Trg : MonoBehaviour {

	/// <summary>
	/// 1 while the feet touch something, 0 after any exit, as env_contact keeps inPush.
	/// </summary>
	public static int inContact;

	void Start () {
	}

	void OnTriggerEnter(Collider collision) {
		inContact = 1;
	}

	void OnTriggerExit(Collider collision) {
		inContact = 0;
	}
}
