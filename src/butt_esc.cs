/*
 * Pauses the game when pressed: it sets the shared pauza flag to 2 and asks the HUD manager to
 * show its pause panel. The fight, melee and climb buttons ignore presses while pauza is nonzero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class butt_esc : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
	// Use this for initialization
	void Start () {
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		orientare_0.pauza=2;
		// Called after pauza is set, so the HUD sees the paused state when it opens.
		manager_hud_script.inside_anunta();
	}

	/// <summary>
	/// Puts both weapons on their back supports with zeroed local pose, the same as the climb
	/// button's version.
	/// </summary>
	void w_change () {
			orientare_0.weapon_melee.transform.parent=orientare_0.suport_melee_back.transform;
			orientare_0.weapon_melee.transform.localPosition=new Vector3(0,0,0);
			orientare_0.weapon_melee.transform.localEulerAngles=new Vector3(0,0,0);
			
			orientare_0.weapon_fight.transform.parent=orientare_0.suport_fight_back.transform;
			orientare_0.weapon_fight.transform.localPosition=new Vector3(0,0,0);
			orientare_0.weapon_fight.transform.localEulerAngles=new Vector3(0,0,0);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
	}
	
	// Update is called once per frame
	void Update () {
	}
}
