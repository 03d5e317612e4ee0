/*
 * After other updates each frame, copies MainTarget's X and Z position and yaw while keeping this
 * object's own height, pitch and roll.
 */
using UnityEngine;

public class FollowCharacter : MonoBehaviour
{
    public Transform MainTarget;

    // Update is called once per frame
    void Update()
    {

    }

    void LateUpdate()
    {
        transform.position = new Vector3(MainTarget.position.x, transform.position.y, MainTarget.position.z);

        transform.eulerAngles = new Vector3(transform.eulerAngles.x, MainTarget.eulerAngles.y, transform.eulerAngles.z);
    }
}
