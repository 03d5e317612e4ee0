/*
 * Play button. Hovering fades the image and child text to half alpha over 0.2 s, and leaving
 * restores them. A press restores full alpha and starts the transition that loads
 * "05_level_checkpoints".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class butt_play : MonoBehaviour,
    IPointerEnterHandler,
    IPointerExitHandler,
	IPointerDownHandler
{

    GameObject fade;

    void Start()
    {
        fade = GameObject.Find("perdea");
    }


    #region Implemented Interfaces
    public void OnPointerEnter(PointerEventData eventData)
	{GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(0.5f, 0.2f,false);
		transform.Find("Text").GetComponent<UnityEngine.UI.Text>().CrossFadeAlpha(0.5f, 0.2f,false);
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 0.2f,false);
		transform.Find("Text").GetComponent<UnityEngine.UI.Text>().CrossFadeAlpha(1, 0.2f,false);
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
        mergiCatre();
        GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 0.2f,false);
        transform.Find("Text").GetComponent<UnityEngine.UI.Text>().CrossFadeAlpha(1, 0.2f,false);
    }
    // pt. butonul de play
    public void mergiCatre()
    {
        // Fades the "perdea" image to opaque over 2 s using scaled time, the same clock Invoke
        // uses, so the load fires as the fade ends.
        fade.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 2, false);
        Invoke("catre_nivelul", 2f);
    }
    void catre_nivelul()
    {
        SceneManager.LoadScene("05_level_checkpoints");
    }
    #endregion
}
