/*
 * Colours the button and its child Text yellow on hover, red on press and white otherwise, and
 * opens a web page in a new browser window when pressed. over_button records whether the pointer
 * is still inside, so that release can restore the right colour.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class butt_credit : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
	int over_button;
	// Use this for initialization
	void Start () {
	}
	
	
	public void OnPointerEnter(PointerEventData eventData)
	{
		GetComponent<Image>().color=Color.yellow;
		// Looks up the child named "Text" on every event; a missing child throws here.
		GetComponent<Transform>().Find("Text").GetComponent<Text>().color=Color.yellow;
		over_button=1;
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
		GetComponent<Image>().color=Color.white;
		GetComponent<Transform>().Find("Text").GetComponent<Text>().color=Color.white;
		over_button=0;
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		GetComponent<Image>().color=Color.red;
		GetComponent<Transform>().Find("Text").GetComponent<Text>().color=Color.red;
		// Application.ExternalEval runs the string as JavaScript in the page hosting a web build.
		// The window opens on pointer down, not on release.
		Application.ExternalEval("window.open('http://portfolio.example/pholio/index.html','_blank')");

	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		// Releasing after the pointer has left gives white, and releasing while still over the
		// button gives yellow.
		if (over_button==0) 
		{
			GetComponent<Image>().color=Color.white;
			GetComponent<Transform>().Find("Text").GetComponent<Text>().color=Color.white;
		}
		if (over_button==1) 
		{
			GetComponent<Image>().color=Color.yellow;
			GetComponent<Transform>().Find("Text").GetComponent<Text>().color=Color.yellow;
		}
	}
}
