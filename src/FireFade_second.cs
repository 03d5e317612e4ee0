/*
 * Runs a timed exit from the scene: five seconds in, the "info" RectTransform starts sliding
 * toward y 0; at ten seconds the "perdea" Image fades to full alpha over one second, and a second
 * later the menu scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FireFade_second : MonoBehaviour {

	public bool destroyEnabled = false;
	float smokeDestroyTime = 6f; 
	float destroySpeed = 0.04f; 

	public ParticleRenderer render ; 
	public Color col;


//proiectieee:
GameObject fade_0; 
public RectTransform myflash3d;
int fl;
float dist;


	void Start () {
		dist=680;
	fade_0 = GameObject.Find("perdea");
 	Invoke("catre_nivelul",10f);
 	Invoke("flash",5f);
myflash3d = GameObject.Find("info").GetComponent<RectTransform>();
	}

	void da_pe_true () {
	destroyEnabled = true;
	}

void catre_nivelul(){
	fade_0.GetComponent<Image>().CrossFadeAlpha(1,1,false);
	Invoke("catre_meniu",1f);
}

void flash(){
fl=1;
}
void catre_meniu(){
SceneManager.LoadScene("02_level_menu");
}

void Update () {
	// Each frame removes 10% of dist, so 680 becomes 612, then 550.8, nearing 0 without reaching
	// it.
	if (fl == 1){dist -= dist * 0.1f; myflash3d.anchoredPosition =new Vector3(0, dist, 0);}
	}
}
