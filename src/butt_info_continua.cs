using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// On release, fades this object's own Text to transparent and then moves it to anchored position
/// (0, 500).
/// </summary>
public class butt_info_continua : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
	int apasat;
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
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		// ignoreTimeScale is false, so the fade runs on scaled time, like the Invoke delay below;
		// the two 0.3 s spans end together.
		GetComponent<Text>().CrossFadeAlpha(0,0.3f,false);
		Invoke("repune",0.3f);
	}

	void repune () {
		// The move waits until the fade has finished, so the text is invisible when it jumps.
		GetComponent<RectTransform>().anchoredPosition=new Vector2(0,500);
	}
}
