/*
 * Shows and hides HUD panels by moving each one's RectTransform between anchored (0, 0), on
 * screen, and (0, 500), parked off screen. Start looks up five objects by name into static fields,
 * so those objects must exist before it runs, and it parks both crane buttons. After that, the
 * static methods can be called from any script without an instance. The instance methods also
 * change only the shared fields. If more than one instance exists, the one that starts last
 * decides which objects are held.
 */
using UnityEngine;

public class manager_hud_script : MonoBehaviour {

	static GameObject inside;
	static GameObject start;
	static GameObject crane_left;
	static GameObject crane_right;
	static GameObject text_time_sec;

	/// <summary>
	/// A panel is shown at (0, 0) and parked off screen at (0, 500).
	/// </summary>
	void Start () {
		inside = GameObject.Find("inside");
		start = GameObject.Find("start");
		crane_left = GameObject.Find("crane_left");
		crane_right = GameObject.Find("crane_right");
		text_time_sec = GameObject.Find("03_text_time_sec");

		crane_non_move();
	}

	public static void inside_anunta () {
		inside.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
	}

	public static void inside_renunta () {
		inside.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 500f);
	}

	public static void start_renunta () {
		start.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 500f);
	}

	public void crane_move () {
		crane_left.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
		crane_right.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
	}

	/// <summary>
	/// Shows only the left crane button and leaves the right one wherever it was.
	/// </summary>
	public void crane_only () {
		crane_left.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
	}

	public void crane_non_move () {
		crane_left.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 500f);
		crane_right.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 500f);
	}

	public void countdown_move () {
		text_time_sec.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
	}

	public void countdown_back () {
		text_time_sec.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 500f);
	}
}
