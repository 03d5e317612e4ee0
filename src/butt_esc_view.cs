/*
 * Alternates a camera setting on Camera_2's cam_fix each time the button is pressed, and swaps the
 * button sprite to match.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class butt_esc_view : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {
	
	public GameObject cma;
	public float mra;
	public Sprite s1;
	public Sprite s2;
	// Use this for initialization
	void Start () {
		// The cycle restarts from 0 on every scene start.
		mra=0;
		cma=GameObject.Find("Camera_2");
	}
	
	public void OnPointerEnter(PointerEventData eventData)
	{
	}
	
	public void OnPointerExit(PointerEventData eventData)
	{
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		GetComponent<Image>().sprite=s2;
		
		// The current mra is applied before it is advanced, so the first press sends 0.
		cma.GetComponent<cam_fix>().marime=mra;
		
		// Trace: press 1 gives marime 0, then mra 0.5 with sprite s2; press 2 gives marime 0.5,
		// then mra 1.0, which resets to 0 and sprite s1. 0.5 steps are exact in float, so the ==
		// test is reliable.
		mra=mra+0.5f;
		if (mra==1.0f) { mra=0; GetComponent<Image>().sprite=s1;}
	}
	
	
	public void OnPointerUp(PointerEventData eventData)
	{
	}

	// Update is called once per frame
	void Update () {

	}
}
