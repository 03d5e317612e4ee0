/*
 * Each frame turns this object so its forward axis points away from the "Camera" object, then
 * zeroes pitch and roll.
 */
using UnityEngine;

public class CameraFacingComplete : MonoBehaviour{

   private GameObject m_Camera;
   Vector3 catre;
   public Vector3 dirLookEgo;
   public Quaternion spre;	
    void Start () {
	m_Camera = GameObject.Find("Camera");	
		
	}
	
    void Update()
    {
		
	// 2·p − c is the camera position mirrored through this object, so forward faces directly away
	// from the camera.
	transform.LookAt(2 * transform.position - m_Camera.transform.position);
	transform.localEulerAngles = new Vector3(0f, transform.localEulerAngles.y, 0f); 
	
    }	
	
}
