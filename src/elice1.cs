using UnityEngine;

public class elice1 : MonoBehaviour {
	
	GameObject c3;
	float eot;
	float ini;
	// Use this for initialization
	void Start () {
		ini=transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		eot=eot+0.4f;
		transform.localEulerAngles= new Vector3(0,0,eot);
	}
}
