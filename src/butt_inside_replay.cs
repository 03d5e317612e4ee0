using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Replay button of the pause panel: a press fades the "perdea" image to opaque over 2 s, then
/// reloads the scene that is active at that moment.
/// </summary>
public class butt_inside_replay : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler  {

	GameObject fade;
	// Use this for initialization

	void Start () {
		// The image is found by name at start; a scene without "perdea" throws on the first press.
		fade=GameObject.Find("perdea");
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		mergiCatre();
		GetComponent<Transform>().Find("Text").GetComponent<Text>().CrossFadeAlpha(0.3f,0.2f,false);
	}

	void mergiCatre () {
		fade.GetComponent<Image>().CrossFadeAlpha(1,2.0f,false);
		// The 2 s delay matches the fade, so the reload happens once the image is fully opaque.
		Invoke("catre_nivelul",2.0f);
	}

	void catre_nivelul () {
		// Reloads by name, so the current scene starts fresh with all its objects created again.
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
}
