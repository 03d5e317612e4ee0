using UnityEngine;

public class boat_vert : MonoBehaviour
{
	/// <summary>
	/// 0 while a crane button is held, 1 holds the platform where it is.
	/// </summary>
	public float onceMove;
	public float edge_up;
	public float edge_down;
	public float viteza;

	float eotY_ini;
	float eotY;
	float sens = 1;

	void Start ()
	{
		eotY_ini = transform.localPosition.y;
		onceMove = 1;
	}

	void Update ()
	{
		// Goes up and down between edge_down and edge_up above the start, turning at each end.
		if (onceMove == 0)
		{
			eotY = eotY + sens * viteza * Time.deltaTime;
			if (eotY >= edge_up) { eotY = edge_up; sens = -1; }
			if (eotY <= edge_down) { eotY = edge_down; sens = 1; }
			transform.localPosition = new Vector3(transform.localPosition.x, eotY_ini + eotY, transform.localPosition.z);
		}
	}
}
