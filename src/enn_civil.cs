/*
 * Turns this object each frame to face the object named Capsule and, through the mesh's
 * animations_enn_0, asks for aiming within 20 units and idling beyond.
 */
using UnityEngine;

public class enn_civil : MonoBehaviour
{
	GameObject target;
	float distance;
	public GameObject mesh_agent;
	public animations_enn_0 movings;
	public int inert;

	void Start ()
	{
		target = GameObject.Find("Capsule");
		movings = mesh_agent.GetComponent<animations_enn_0>();
	}

	void stai() {
		if(movings.once != "neutru_idle") {
			movings.once = "idle";
		}
	}

	void tragi() {
		if(movings.once != "neutru_aim") {
			movings.once = "aim";
		}
	}

	void Update ()
	{
		// Inert 1 stops it where it is.
		if (inert == 0)
		{
			// Using its own y as the look height turns it only about the vertical axis.
			transform.LookAt(new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z));
			distance = Vector3.Distance(transform.position, target.transform.position);

			if (distance <= 20f)
			{
				tragi();
			}
			if (distance > 20f)
			{
				stai();
			}
		}
	}
}
