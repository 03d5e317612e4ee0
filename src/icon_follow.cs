/*
 * Keeps a map icon above its tracked object. It takes x and z from x_z_follow and sets the height
 * 10 above the object named map_layer_1. Without a target, the icon is parked at x and z of 1000.
 * Icons named icon_medi or icon_heli are also held within 70 units of the ego object along z.
 */
using UnityEngine;

public class icon_follow : MonoBehaviour
{

    public GameObject x_z_follow;
    GameObject y_follow;
    GameObject ego;

    // Use this for initialization
    void Start()
    {

        // Both lookups run once in Start, and Update depends on objects named ego and map_layer_1
        // existing.
        ego = GameObject.Find("ego");
        y_follow = GameObject.Find("map_layer_1");
    }

    void Update()
    {
        if (x_z_follow)
        {
            transform.position = new Vector3(x_z_follow.transform.position.x, y_follow.transform.position.y + 10, x_z_follow.transform.position.z);

        }

        if (!x_z_follow)
        {
            // For icon_medi and icon_heli, the clamp below then pulls this parked z back to ego's
            // z plus 70.
            transform.position = new Vector3(1000, y_follow.transform.position.y + 10, 1000);

        }


        if (gameObject.name == "icon_medi")
        {
            // Example: with ego at z 20 and the target at z 100, the gap is 80, so the icon is
            // held at z 90.
            if ((transform.position.z - ego.transform.position.z) >= 70)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, ego.transform.position.z + 70);
            }
            if ((transform.position.z - ego.transform.position.z) <= -70)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, ego.transform.position.z - 70);
            }


        }



        if (gameObject.name == "icon_heli")
        {
            if ((transform.position.z - ego.transform.position.z) >= 70)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, ego.transform.position.z + 70);
            }
            if ((transform.position.z - ego.transform.position.z) <= -70)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y, ego.transform.position.z - 70);
            }





        }





    }
}
