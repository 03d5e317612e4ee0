/*
 * Each frame eases this object toward a point 80 above and 20 along z from the referenced camera,
 * closing 30% of the gap per frame.
 */
using UnityEngine;

public class ControllingCameraAspectScript : MonoBehaviour {

	public GameObject contul_camera;//referinta la camera principala
	private float cont_x; //t axa
	private float cont_y;
	private float cont_z;
	private float cx;//css axa
	private float cy;
	private float cz;

void Start () {
	}
	

	void Update () {
		cont_x = contul_camera.transform.position.x;
		cont_y = contul_camera.transform.position.y + 80;
		cont_z = contul_camera.transform.position.z + 20;

		// Starting at 0 with a target of 10, cx becomes 3, then 5.1.
		cx -= (cx - cont_x) * 0.3f;
		cy -= (cy - cont_y) * 0.3f;
		cz -= (cz - cont_z) * 0.3f;

		transform.position= new Vector3(cx, cy, cz);
	}//end update
}
