/*
 * Steers this object from the Horizontal and Vertical input axes each frame.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    public float movementSpeed = 10.0f;
    public float turningSpeed = 60.0f;

    // Update is called once per frame
    void Update()
    {
        float rotation = Input.GetAxis("Horizontal") * turningSpeed * Time.deltaTime;
        transform.Rotate(0, rotation, 0);

        float translation = Input.GetAxis("Vertical") * movementSpeed * Time.deltaTime;
        // Translate works in local space by default, so the motion follows the current heading.
        transform.Translate(0, 0, translation);

    }
}
