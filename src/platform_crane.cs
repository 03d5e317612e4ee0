/*
 * Spins the object about its local Y axis from its starting angle by vit_rot degrees each frame.
 * The public fields do not affect this motion.
 */
using UnityEngine;

public class platform_crane: MonoBehaviour
{
	public float                      px;
	public float                      py;
	public float                pz;
	public float           onceMove;
    public float            edge_up;
    public float          edge_down;
   

    public float                 rata;

    public float               viteza;

	float                 eotY_ini;
    float                     eotY;
    float                 vit_rot = 0.1f;  


	
	void Start ()
	{    
        eotY_ini = transform.localEulerAngles.y;

		
	}
	void Update ()
    
	{
        // The step is per frame, so at 60 frames per second the object turns 6 degrees a second, a
        // full turn in 60 seconds.
        eotY = eotY + vit_rot;
        transform.localEulerAngles = new Vector3(0, eotY_ini + eotY,0);
	}
	
}
