using UnityEngine;

public class elice : MonoBehaviour {

	GameObject c3;
	float eotY;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		eotY=eotY+15;
		transform.localEulerAngles= new Vector3(0, eotY,0);
	}
}
