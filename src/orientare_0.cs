using UnityEngine;

public class orientare_0 : MonoBehaviour {

	public static string game_mode = "move";
	public static int pauza;
	public static int mode_change;
	public static int atack;
	public static int mode_hit;
	public static string re_place;

	public static GameObject weapon_melee;
	public static GameObject weapon_fight;
	public static GameObject suport_melee_back;
	public static GameObject suport_melee_hand;
	public static GameObject suport_fight_back;
	public static GameObject suport_fight_hand;

	/// <summary>
	/// How many dogs bite now; each arma_dog adds 1 when its bite starts and takes it back when it stops.
	/// </summary>
	public int muscat;

	GameObject glont;
	GameObject shoot_dummie;

	void Start () {
		weapon_melee = GameObject.Find("weapon_melee");
		weapon_fight = GameObject.Find("weapon_fight");
		suport_melee_back = GameObject.Find("suport_melee_back");
		suport_melee_hand = GameObject.Find("suport_melee_hand");
		suport_fight_back = GameObject.Find("suport_fight_back");
		suport_fight_hand = GameObject.Find("suport_fight_hand");

		glont = (GameObject)Resources.Load("glont_ego", typeof(GameObject));
		shoot_dummie = GameObject.Find("shoot_dummie_1");
	}

	void Update () {
		if (pauza == 0) {

			// Speeds as in Player: 10 units and 60 degrees per second.
			if (butt_foreward.apasat == 1) {
				transform.Translate(0, 0, 10.0f * Time.deltaTime);
				GetComponent<sunete_walk_reload>().pasi = 1;
			}
			if (butt_foreward.apasat == 0) {
				GetComponent<sunete_walk_reload>().pasi = 0;
			}
			if (butt_left.apasat == 1) {
				transform.Rotate(0, -60.0f * Time.deltaTime, 0);
			}
			if (butt_right.apasat == 1) {
				transform.Rotate(0, 60.0f * Time.deltaTime, 0);
			}

			// One jump per ground contact: clearing inContact waits for the feet to touch again.
			if (butt_panel.apasat == 1 && Trg.inContact == 1) {
				GetComponent<Rigidbody>().AddForce(Vector3.up * 8, ForceMode.Impulse);
				Trg.inContact = 0;
			}

			// One attack per press of butt_hit. Without ammo the gun fires nothing.
			if (mode_hit == 1) {
				if (atack == 2 && parametrii_ego.my_var_0 > 0) {
					parametrii_ego.my_var_0 = parametrii_ego.my_var_0 - 1;
					GameObject bullet = Instantiate(glont, shoot_dummie.transform.position, shoot_dummie.transform.rotation);
					bullet.GetComponent<Rigidbody>().velocity = shoot_dummie.transform.forward * 60;
					Destroy(bullet, 2f);
				}
				if (atack == 1) {
					melee_ego.once = 0;
				}
			}

			// Each biting dog takes 1 health a frame; at 0 the ego is dead.
			parametrii_ego.my_var_3 = parametrii_ego.my_var_3 - muscat;
			if (parametrii_ego.my_var_3 <= 0) {
				parametrii_ego.my_var_3 = 0;
				pauza = 1;
			}
		} else {
			GetComponent<sunete_walk_reload>().pasi = 0;
		}
		// A press is handled in the frame it comes or dropped.
		mode_hit = 0;
	}
}
