using UnityEngine;

public class zbb_dog : MonoBehaviour
{
	public int inert;
	/// <summary>
	/// "loveste" while it bites (arma_dog counts it), "alearga" while it runs.
	/// </summary>
	public string movement;
	public Texture myT;

	GameObject target;
	float distance;

	void Start ()
	{
		target = GameObject.Find("Capsule");
	}

	void Update ()
	{
		// Inert 1 stops it where it is.
		if (inert == 0)
		{
			transform.LookAt(new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z));
			distance = Vector3.Distance(transform.position, target.transform.position);

			if (distance <= 2f)
			{
				movement = "loveste";
			}
			if (distance > 2f)
			{
				movement = "alearga";
				transform.Translate(0, 0, 6.0f * Time.deltaTime);
			}
		}
	}
}
