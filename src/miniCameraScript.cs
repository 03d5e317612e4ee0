/*
 * Each frame moves this camera over MiniMapTarget's X and Z and matches its yaw while keeping its
 * own height, pitch and roll; the object named map_ego follows in X and Z too.
 */
using UnityEngine;

public class miniCameraScript : MonoBehaviour
{
    public Transform MiniMapTarget;
    public GameObject map_ego;

    void Start()
    {
        map_ego = GameObject.Find("map_ego");


    }

    void Update()
    {
        transform.position = new Vector3(MiniMapTarget.position.x, transform.position.y, MiniMapTarget.position.z);

        transform.eulerAngles = new Vector3(transform.eulerAngles.x, MiniMapTarget.eulerAngles.y, transform.eulerAngles.z);

        map_ego.transform.position = new Vector3(MiniMapTarget.position.x, map_ego.transform.position.y, MiniMapTarget.position.z);
    }

    void LateUpdate()
    {

    }
}
