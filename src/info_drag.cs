/*
 * Acts as a trigger zone that hands a movable object to the crane controls. When the object named
 * sense_ego enters, the static move_object of both butt_crane_left and butt_crane_right is set to
 * this zone's move_object, and the HUD manager switches mode according to which boat component the
 * object has. Leaving calls crane_non_move and clears st_fov. st_fov is static, so every info_drag
 * shares it. Update eases the camera's field of view toward 30 while st_fov is 1, and back toward
 * the starting value while it is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class info_drag : MonoBehaviour
{


    public int once;
    public GameObject atentionare;
    public GameObject prefab_extract;
    public GameObject move_object;
    float fovul;
    public static int st_fov;
    public Camera cam;
    float fov_start;
    // Use this for initialization
    void Start()
    {

        // This needs an object named Camera. Its field of view at start is the value the camera
        // returns to.
        cam = GameObject.Find("Camera").GetComponent<Camera>();
        st_fov = 0;
        once = 0;
        fov_start = cam.fieldOfView;
        fovul = fov_start;
    }


    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == ("sense_ego"))
        {
            st_fov = 1;

            // reset_color runs only when the target changes, so re-entering the same zone keeps
            // the current button colors.
            if (butt_crane_left.move_object != move_object)
            {
                GameObject.Find("crane_left").GetComponent<butt_crane_left>().reset_color();
                butt_crane_left.move_object = move_object;
            }


            if (butt_crane_right.move_object != move_object)
            {
                GameObject.Find("crane_right").GetComponent<butt_crane_right>().reset_color();
                butt_crane_right.move_object = move_object;
            }



            // The three checks are independent, so an object with several boat components gets
            // several HUD calls. boat_vert gets crane_only instead of crane_move.
            if (move_object.GetComponent<boat_rot>())
            {
                GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().crane_move();
            }

            if (move_object.GetComponent<boat>())
            {
                GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().crane_move();
            }

            if (move_object.GetComponent<boat_vert>())
            {
                GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().crane_only();
            }

        }
    }



    void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.name == ("sense_ego"))
        {
            // The target is set again on every frame inside the zone, so the cranes come back to
            // this object if another zone has changed them.
            butt_crane_left.move_object = move_object;
            butt_crane_right.move_object = move_object;

        }
    }




    void OnTriggerExit(Collider collision)
    {
        if (collision.gameObject.name == ("sense_ego"))
        {

            if (move_object.GetComponent<boat_rot>())
            {
                GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().crane_non_move();
            }

            if (move_object.GetComponent<boat>())
            {
                GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().crane_non_move();
            }

            if (move_object.GetComponent<boat_vert>())
            {
                GameObject.Find("01_manager_hud").GetComponent<manager_hud_script>().crane_non_move();
            }

            st_fov = 0;
        }
    }

    void repune()
    {


    }



    void distruge()
    {


    }




    void Update()
    {

        if (st_fov == 1)
        {
            // Each frame closes 20% of the gap, so the speed depends on frame rate. For example,
            // from 60 the view goes to 54, then 49.2, and on toward 30.
            fovul -= (fovul - 30) * 0.2f; cam.fieldOfView = fovul;
        }
        if( st_fov==0)
        {
            // fovul belongs to each instance, while cam is shared, so any zone's Update writes its
            // own value to the same camera.
            fovul -= (fovul - fov_start) * 0.2f; cam.fieldOfView = fovul;
        }
 




    }

}
