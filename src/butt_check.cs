/*
 * Continue button. Update labels the Text with the mission name for parametrii_ego.my_var_5;
 * values outside 1–11 leave the text as it is. A press calls re_fade on the type_to_scene of
 * "perdea_noloading" and greys the text. Half a second later it loads "no_" plus that number. The
 * empty enter, exit and up handlers exist because the declared interfaces require them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class butt_check : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler, IPointerUpHandler {

	GameObject fade_0;
	int over_button;
	public string nivelul;
	
	void Start () {
    fade_0 = GameObject.Find("perdea_noloading");		
	
	}
	
	public void OnPointerEnter(PointerEventData eventData) {
 
 	}
	
	public void OnPointerExit(PointerEventData eventData) {
 
	}
	
	public void OnPointerDown(PointerEventData eventData) {
 
 		mergiCatre();	
		
		over_button = 1;
		// Color32 takes bytes, so 100 of 255 gives a mid grey at full opacity.
		GetComponent<Text>().color = new Color32(100, 100, 100,  255); 
	}

	public void OnPointerUp(PointerEventData eventData) {
 
		
	}
	
	
	public void mergiCatre () {
		
	fade_0.GetComponent<type_to_scene>().re_fade();	
	Invoke("catre_nivelul", 0.5f);	
		
		
	}
	
	void catre_nivelul () {
	  // For example, my_var_5 = 4 loads "no_4". The number is read when the delay ends, not at the
	  // press.
	  SceneManager.LoadScene("no_" + parametrii_ego.my_var_5);	
		
		
	}
	
	void Update () {
    
		// The label is recomputed every frame, so it follows any change to my_var_5.
		if (parametrii_ego.my_var_5 == 1) {
			GetComponent<Text>().text = "the medical post";
			
		} 
		
		if (parametrii_ego.my_var_5 == 2) {
			GetComponent<Text>().text = "helicopter crash";
			
		}
		
		if (parametrii_ego.my_var_5 == 3) {
			GetComponent<Text>().text = "lost pilot";
			
		} 
		
		if (parametrii_ego.my_var_5 == 4) {
			GetComponent<Text>().text = "power plant";
			
		} 		
		
		if (parametrii_ego.my_var_5 == 5) {
			GetComponent<Text>().text = "old factory";
			
		}
		if (parametrii_ego.my_var_5 == 6) {
			GetComponent<Text>().text = "the city";
			
		}		
		if (parametrii_ego.my_var_5 == 7) {
			GetComponent<Text>().text = "stalker";
			
		}		
		if (parametrii_ego.my_var_5 == 8) {
			GetComponent<Text>().text = "survivors";
			
		}		
		
		if (parametrii_ego.my_var_5 == 9) {
			GetComponent<Text>().text = "constuction site";
			
		}
		if (parametrii_ego.my_var_5 == 10) {
			GetComponent<Text>().text = "buildings peaks";
			
		}
		if (parametrii_ego.my_var_5 == 11) {
			GetComponent<Text>().text = "the warheads";
			
		}
		
	}

	

}
