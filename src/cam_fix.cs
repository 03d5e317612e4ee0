using UnityEngine;

public class cam_fix : MonoBehaviour {

	/// <summary>
	/// Width and height of this view; butt_esc_view sets 0 (hidden) or 0.5.
	/// </summary>
	public float marime = 0.5f;

	Camera cam;

	void Start () {
		cam = GetComponent<Camera>();
	}

	void Update () {
		Rect r = cam.rect;
		r.width = marime;
		r.height = marime;
		cam.rect = r;
	}
}
