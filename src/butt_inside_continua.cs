using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Resume button of the pause panel: it half-dims its child Text on press, and on release restores
/// the text, hides the panel through the HUD manager and clears pauza.
/// </summary>
public class butt_inside_continua : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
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
		GetComponent<Transform>().Find("Text").GetComponent<Text>().CrossFadeAlpha(0.5f,0.2f,false);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		// Resuming happens on release, not on press, so pressing and then dragging off still
		// resumes once the pointer is lifted.
		GetComponent<Transform>().Find("Text").GetComponent<Text>().CrossFadeAlpha(1,0.2f,false);
		manager_hud_script.inside_renunta();
		// Setting pauza to 0 lets the mode buttons accept presses again.
		orientare_0.pauza=0;

	}
}
