/*
 * Holds a shared static flag apasat. It is 1 while the pointer is pressed on or over this button,
 * and 0 after release or exit.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class butt_right : MonoBehaviour,
    IPointerEnterHandler,
    IPointerExitHandler,
	IPointerDownHandler,
    IPointerUpHandler{
	public static int apasat;
	void Start () {
	}	
	

	#region Implemented Interfaces
	public void OnPointerEnter(PointerEventData eventData)
	{
		apasat=1;
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		apasat=0;
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		apasat=1;
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		apasat=0;
	}
	#endregion
}
