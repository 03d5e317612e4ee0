/*
 * Resumes play on release rather than press: pauza in orientare_0 is set back to 0, then
 * manager_hud_script.start_renunta is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class butt_start_continua : MonoBehaviour,
    IPointerEnterHandler,
    IPointerExitHandler,
	IPointerDownHandler,
    IPointerUpHandler{

    int apasat;
	void Start () {
	}	

	#region Implemented Interfaces
	public void OnPointerEnter(PointerEventData eventData)
	{

	}
	
	public void OnPointerExit(PointerEventData eventData)
	{

	}
	
	/// <summary>
	/// Left empty, so nothing happens until the release.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
        orientare_0.pauza = 0;
        manager_hud_script.start_renunta();
   }
	#endregion
}
