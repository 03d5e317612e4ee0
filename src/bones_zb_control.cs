using UnityEngine;

public class bones_zb_control : MonoBehaviour
{
	public int inert;
	int once;

	void Update ()
	{
		// Inert 1 turns the mesh into a ragdoll, a single time.
		if (inert == 1 && once == 0)
		{
			GetComponent<Animator>().enabled = false;
			foreach (Rigidbody r in GetComponentsInChildren<Rigidbody>())
			{
				r.isKinematic = false;
			}
			once = 1;
		}
	}
}
