/*
 * Scene-change button with a two-state tint. Before it is pressed, hovering tints the image and
 * its child "Text" yellow and leaving restores white. Once pressed, over_button is 1 and both stay
 * green on enter and exit. The press starts a two-second fade of the "perdea" image, and the scene
 * named in nivelul loads when the fade ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class butt_new : MonoBehaviour,
    IPointerEnterHandler,
    IPointerExitHandler,
	IPointerDownHandler,
    IPointerUpHandler{
	GameObject fade;
	int over_button;
    public string nivelul;
	void Start () {
		// An active object named "perdea" with an Image must exist when Start runs, since
		// mergiCatre uses it.
		fade = GameObject.Find("perdea");
	}	

	#region Implemented Interfaces
	public void OnPointerEnter(PointerEventData eventData)
	{
		if(over_button==0){
			GetComponent<UnityEngine.UI.Image>().color=new Color32(248,255,181,255);
			transform.Find("Text").GetComponent<UnityEngine.UI.Text>().color=new Color32(248,255,181,255);
		}
		if(over_button==1){
			GetComponent<UnityEngine.UI.Image>().color=new Color32(120,255,184,255);
			transform.Find("Text").GetComponent<UnityEngine.UI.Text>().color=new Color32(120,255,184,255);
		}
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		if(over_button==0){
			GetComponent<UnityEngine.UI.Image>().color=new Color32(255,255,255,255);
			transform.Find("Text").GetComponent<UnityEngine.UI.Text>().color=new Color32(255,255,255,255);
		}
		if(over_button==1){
			GetComponent<UnityEngine.UI.Image>().color=new Color32(120,255,184,255);
			transform.Find("Text").GetComponent<UnityEngine.UI.Text>().color=new Color32(120,255,184,255);
		}
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		mergiCatre();
		over_button=1;
		GetComponent<UnityEngine.UI.Image>().color=new Color32(120,255,184,255);
		transform.Find("Text").GetComponent<UnityEngine.UI.Text>().color=new Color32(120,255,184,255);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
	}
	#endregion

    public void mergiCatre()
    {
        fade.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 2, false);
        // Invoke finds the method by name, so renaming catre_nivelul stops the load. The 2 s delay
        // matches the fade length.
        Invoke("catre_nivelul", 2f);
    }

    void catre_nivelul()
    {
		SceneManager.LoadScene(nivelul);
    }

}
