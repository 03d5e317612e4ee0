using UnityEngine;

public class elice2 : MonoBehaviour {
	
	GameObject c3;
	float eot;
	float ini;
	float eot_y;
	float eot_z;
	// Use this for initialization
	void Start () {
		ini=transform.position.x;
		eot_y=transform.position.y;
		eot_z=transform.position.z;
	}
	
	// Update is called once per frame
	void Update () {
		eot=eot-0.5f*Time.deltaTime;
		transform.position=new Vector3(ini+eot, eot_y, eot_z);
	}
}
