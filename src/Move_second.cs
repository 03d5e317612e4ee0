using UnityEngine;

public class Move_second : MonoBehaviour {
public Vector3 target;
public float move_rate;
	// Use this for initialization
	void Start () {
target = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	move_rate = move_rate + (Time.deltaTime*4);	
	// Rises 4 units per second, stopping 140 above start after 35 seconds.
	if (move_rate >= 140) {move_rate = 140;}
	transform.position = new Vector3(target.x, target.y+move_rate, target.z);
	}
}
