using UnityEngine;

public class boat_rot : MonoBehaviour
{
	public float py;

	float eotY_ini;
	float eotY;

	void Start ()
	{
		eotY_ini = transform.localEulerAngles.y;
	}

	void Update ()
	{
		// py degrees a frame: 0.2 or -0.2 while a crane button is held, 0.03 once the crane starts.
		eotY = eotY + py;
		transform.localEulerAngles = new Vector3(0, eotY_ini + eotY, 0);
	}
}
