/*
 * Each frame turns this object to face the object named "Camera" and keeps only its yaw, so it
 * spins about the vertical axis alone.
 */
using UnityEngine;

public class CameraFacingBillboard : MonoBehaviour{

   private GameObject m_Camera;
   Vector3 catre;
   public Vector3 dirLookEgo;
   public Quaternion spre;
	
	
    void Start () {
	m_Camera = GameObject.Find("Camera");	
		
	}
	
    void Update()
    {
	
	dirLookEgo = (m_Camera.transform.position-transform.position);
	roteste_corpul_spre_ego();
	
    }	
	
	
	
	public void roteste_corpul_spre_ego () {  
	// Because the look rotation is the first argument and t is 0.1, the result lies 90% at the
	// target and 10% at the previous rotation.
	transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(dirLookEgo), transform.rotation, 0.1f );
	transform.localEulerAngles = new Vector3(0f, transform.localEulerAngles.y, 0f); 

		
	}
	
}
