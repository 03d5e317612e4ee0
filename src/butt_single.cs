/*
 * Button that, on press, greys its child text and loads the scene named in nivelul after a
 * half-second fade of the "perdea" image. Hover does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class butt_single : MonoBehaviour,
    IPointerEnterHandler,
    IPointerExitHandler,
	IPointerDownHandler,
    IPointerUpHandler{
	GameObject fade;
	int over_button;
    public string nivelul;
	void Start () {
		fade = GameObject.Find("perdea");
	}	

	#region Implemented Interfaces
	public void OnPointerEnter(PointerEventData eventData)
	{

	}
	
	public void OnPointerExit(PointerEventData eventData)
	{

	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		mergiCatre();
		over_button=1;
		transform.Find("Text").GetComponent<UnityEngine.UI.Text>().color=new Color32(208,210,210,255);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
	}
	#endregion

    public void mergiCatre()
    {
        fade.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 0.5f, false);
        // The 0.5 s delay equals the fade time, so the new scene loads once the screen is covered.
        Invoke("catre_nivelul", 0.5f);
    }
    void catre_nivelul()
    {
		SceneManager.LoadScene(nivelul);
    }

}
