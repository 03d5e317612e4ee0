/*
 * Changes which Rigidbody axes are frozen while this object's trigger overlaps an object named
 * exactly "ob_feel". On enter, the 0/1 flags x_limit, y_limit and z_limit choose which position
 * axes to freeze, with X rotation always frozen. On stay, the same choice is made with Z rotation
 * frozen too. On exit, every position axis is freed and only X and Z rotation stay frozen. The
 * flags are read on each call, so changing them during an overlap takes effect on the next stay,
 * and each branch replaces the whole constraints mask instead of adding to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class limit_move : MonoBehaviour
{
    /// <summary>
    /// x_limit, y_limit and z_limit each act as a flag: 1 freezes that position axis during contact
    /// and 0 leaves it free; any other value matches no branch and leaves the constraints as they
    /// were.
    /// </summary>
    public int x_limit, y_limit, z_limit, xr_limit, yr_limit, zr_limit;
    /// <summary>
    /// Holds the last ob_feel transform entered; exit does not clear it.
    /// </summary>
    public Transform interm;


    void Start()
    {

    }

    /// <summary>
    /// Trigger callbacks need a trigger collider and a Rigidbody on one side of the contact, and
    /// this code also needs a Rigidbody on its own object.
    /// </summary>
    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "ob_feel")
        {
            interm = collision.gameObject.transform;

            // The eight conditions cover every 0/1 combination and exclude each other, so at most
            // one assignment runs. For example, x=1, y=0, z=1 gives FreezePositionX |
            // FreezePositionZ | FreezeRotationX, which leaves only Y movement and Y and Z
            // rotation.
            if (x_limit == 1 && y_limit == 0 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationX;
            }
            if (x_limit == 1 && y_limit == 0 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX;
            }
            if (x_limit == 1 && y_limit == 1 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX;
            }
            if (x_limit == 1 && y_limit == 1 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX;
            }
            if (x_limit == 0 && y_limit == 0 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX;
            }
            if (x_limit == 0 && y_limit == 0 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX;
            }
            if (x_limit == 0 && y_limit == 1 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX;
            }
            if (x_limit == 0 && y_limit == 1 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX;
            }


        }


    }

    /// <summary>
    /// Called on each physics step of the overlap. The masks match OnTriggerEnter plus
    /// FreezeRotationZ, so from the first stay call Z rotation is locked as well.
    /// </summary>
    void OnTriggerStay(Collider collision)
    {
        if (collision.gameObject.name == "ob_feel")
        {

            if (x_limit == 1 && y_limit == 0 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
            if (x_limit == 1 && y_limit == 0 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
            if (x_limit == 1 && y_limit == 1 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
            if (x_limit == 1 && y_limit == 1 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
            if (x_limit == 0 && y_limit == 0 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
            if (x_limit == 0 && y_limit == 0 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
            if (x_limit == 0 && y_limit == 1 && z_limit == 0)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }
            if (x_limit == 0 && y_limit == 1 && z_limit == 1)
            {
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
            }

        }


    }

    void OnTriggerExit(Collider collision)
    {

        if (collision.gameObject.name == "ob_feel")
        {
            // Ends with all positions free and X and Z rotation frozen, the same mask that the
            // all-zero stay branch sets.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
        }

    }






    // Update is called once per frame
    void Update()
    {


    }
}
