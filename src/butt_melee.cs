using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Switches the shared player state to melee on press when not paused, moves the melee weapon into
/// the hand and the gun onto the back after 0.5 s, and each frame tints the button green while in
/// melee and grey otherwise. It shares the orientare_0 statics with the fight and climb buttons.
/// </summary>
public class butt_melee : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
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
		if (orientare_0.pauza == 0)
		{
			if (orientare_0.game_mode != "melee") 
				{ 
					// Any of the four other modes raises mode_change; a press while already in
					// melee does nothing.
					if (orientare_0.game_mode == "move" || orientare_0.game_mode == "pick" || orientare_0.game_mode == "climb" || orientare_0.game_mode == "fight")
					{ orientare_0.mode_change = 1; }

					// The weapon swap runs 0.5 s after game_mode has become "melee".
					Invoke("w_change",0.5f);
					orientare_0.game_mode = "melee"; orientare_0.atack = 1;
				}
		}
	}

	void w_change () {
		
		// The melee weapon goes into the hand; the gun goes to its back support with zeroed local
		// pose.
		orientare_0.weapon_melee.transform.parent=orientare_0.suport_melee_hand.transform;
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
		if (orientare_0.game_mode=="melee")
		{
			GetComponent<Image>().color=new Color32(120,255,184,255);
			// Reasserted each frame while in melee, so atack stays 1 whatever else writes it.
			orientare_0.atack=1;
		}
		
		if (orientare_0.game_mode!="melee")
		{
			GetComponent<Image>().color=new Color32(187,190,190,255);
		}
	}
}
