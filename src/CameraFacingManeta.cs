/*
 * Each frame points this object's forward axis at the inspector-assigned m_Camera transform,
 * keeping pitch as well as yaw.
 */
using UnityEngine;

public class CameraFacingManeta : MonoBehaviour{

   public GameObject m_Camera;
   Vector3 catre;
   public Vector3 dirLookEgo;
   public Quaternion spre;
  
    void Update()
    {
	transform.LookAt(m_Camera.transform);
	
	
    }	
	
	
}
