/*
 * Mirror of the left crane button: while held it drives the object stored in the static
 * move_object the other way. Pressing dims this button, restores crane_left's tint and starts
 * motion on whichever of boat_rot, boat and boat_vert the object has. Releasing or leaving stops
 * boat_rot and boat_vert. move_object must be assigned before any pointer event, because every
 * handler dereferences it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class butt_crane_right : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler,IPointerDownHandler,IPointerUpHandler  {

	/// <summary>
	/// Separate static from butt_crane_left.move_object, so the two buttons can target different
	/// objects.
	/// </summary>
	public static GameObject move_object;

	// Use this for initialization
	void Start () {
	}
	/// <summary>
	/// Restores full opacity and keeps the current RGB.
	/// </summary>
	public void reset_color () {
		Color q=GetComponent<Image>().color;
		q.a=1;
		GetComponent<Image>().color=q;
	}
	public void OnPointerEnter(PointerEventData eventData)
	{
	}
	
	/// <summary>
	/// Treated exactly like a release, so the object does not keep moving when the pointer slides
	/// off.
	/// </summary>
	public void OnPointerExit(PointerEventData eventData)
	{
		
		if (move_object.GetComponent<boat_rot>()) 
		{
			GetComponent<Image>().color=new Color32(249,255,255,255);
			move_object.GetComponent<boat_rot>().py=0;
		}
		
		if (move_object.GetComponent<boat_vert>()) 
		{
			GetComponent<Image>().color=new Color32(249,255,255,255);
			move_object.GetComponent<boat_vert>().onceMove=1;
		}
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		Color q=GetComponent<Image>().color;
		q.a=0.2f;
		GetComponent<Image>().color=q;
		// Found by name on each press; if crane_left is missing from the scene this throws before
		// any motion starts.
		GameObject.Find("crane_left").GetComponent<Image>().color=new Color32(249,255,255,255);

		// Negative counterparts of the left button: py -0.2, pz -2 and traseul "mergi_la_dreapta".
		if (move_object.GetComponent<boat_rot>()) {move_object.GetComponent<boat_rot>().py=-0.2f;}
		if (move_object.GetComponent<boat>()) {move_object.GetComponent<boat>().traseul="mergi_la_dreapta"; move_object.GetComponent<boat>().pz=-2;}
		if (move_object.GetComponent<boat_vert>()) {move_object.GetComponent<boat_vert>().onceMove=0;}
	}
	
	
	public void OnPointerUp(PointerEventData eventData)
	{
		if (move_object.GetComponent<boat_rot>()) 
		{
			GetComponent<Image>().color=new Color32(249,255,255,255);
			move_object.GetComponent<boat_rot>().py=0;
		}
		
		if (move_object.GetComponent<boat_vert>()) 
		{
			GetComponent<Image>().color=new Color32(249,255,255,255);
			// onceMove 1 on release, against 0 on press, marks the end of the held movement for
			// boat_vert.
			move_object.GetComponent<boat_vert>().onceMove=1;
		}
	}
	
	// Update is called once per frame
	void Update () {

	}
}
