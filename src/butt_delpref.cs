/*
 * Pressing this button resets the saved settings in PlayerPrefs to fixed defaults and sets
 * py_started to 0. Each setting is stored as an int under a numbered key that other code reads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class butt_delpref : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {

	GameObject fade;
	public string nivelul="";
	int over_button;
	
	// Use this for initialization
	void Start () {
		// Finds the object named "perdea" by name when the scene starts.
		fade=GameObject.Find("perdea");
	}
	
	public void OnPointerEnter(PointerEventData eventData)
	{
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		// PlayerPrefs.Save is not called here, so the new values reach disk when Unity writes
		// prefs on its own, for example on a normal quit.
		PlayerPrefs.SetInt("py_started", 0);
		
		PlayerPrefs.SetInt("py_var_0",2); //viata initiala
		PlayerPrefs.SetInt("py_var_1",4); //viata finala
		PlayerPrefs.SetInt("py_var_2",6); // music
		
		PlayerPrefs.SetInt("py_var_3",50); // volum muzica
		PlayerPrefs.SetInt("py_var_4",0); // text
		PlayerPrefs.SetInt("py_var_5",1); // crosshair
		over_button=1;
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		
	}
}
