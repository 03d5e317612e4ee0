using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Keeps a static held flag for a forward control: apasat is 1 while the pointer is over or
/// pressing the button and 0 after exit or release. On a mouse, hovering alone also sets it to 1.
/// </summary>
public class butt_foreward : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
	/// <summary>
	/// Static and global; every instance writes the same value.
	/// </summary>
	public static int apasat;
	// Use this for initialization
	void Start () {
	}
	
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
}
