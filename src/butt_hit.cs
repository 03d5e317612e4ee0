using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Pressing the button sets the shared mode_hit flag to 1.
/// </summary>
public class butt_hit : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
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
		// Only set to 1 here; nothing in this class clears it.
		orientare_0.mode_hit=1;
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
	}
	
	// Update is called once per frame
	void Update () {
		// Neither branch does anything, so the per-frame mode check has no effect.
		if (orientare_0.game_mode=="fight")
		{
		}
		
		if (orientare_0.game_mode!="fight")
		{
		}
	}
}
