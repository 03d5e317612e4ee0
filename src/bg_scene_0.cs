using UnityEngine;

public class bg_scene_0 : MonoBehaviour {

	/// <summary>
	/// anim_s1_intro and anim_s1_extract set "ies" to fade the music out.
	/// </summary>
	public static string loading;

	void Start () {
		loading = "";
	}

	void Update () {
		if (loading == "ies") {
			GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume - 0.5f * Time.deltaTime;
			if (GetComponent<AudioSource>().volume <= 0) {
				GetComponent<AudioSource>().volume = 0;
			}
		}
	}
}
