using UnityEngine;

public class boat : MonoBehaviour
{
	public float pz;
	public float edge_up;
	public float edge_down;

	/// <summary>
	/// Set by the crane buttons, "mergi_la_stanga" with pz 2 or "mergi_la_dreapta" with pz -2; it
	/// keeps going after release until it reaches an edge.
	/// </summary>
	public string traseul;

	float eotZ_ini;
	float eotZ;

	void Start ()
	{
		eotZ_ini = transform.localPosition.z;
	}

	void Update ()
	{
		if (traseul == "mergi_la_stanga" || traseul == "mergi_la_dreapta")
		{
			eotZ = eotZ + pz * Time.deltaTime;
			if (eotZ >= edge_up) { eotZ = edge_up; }
			if (eotZ <= edge_down) { eotZ = edge_down; }
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, eotZ_ini + eotZ);
		}
	}
}
