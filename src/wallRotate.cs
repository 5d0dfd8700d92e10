/*
 * Spins this object around its Y axis at RotateSpeed degrees per second while the static wallDown
 * flag is set. Start clears the flag, and rotation stops when the x component of the rotation
 * quaternion drops below 0.48.
 */
using UnityEngine;

public class wallRotate : MonoBehaviour
{
    public float RotateSpeed = 20;
    /// <summary>
    /// Static so other scripts can start the rotation by setting it to true; Start sets it back to
    /// false on each scene load.
    /// </summary>
    public static bool wallDown;
    Vector3 direction;

    // Start is called before the first frame update
    void Start()
    {
        wallDown = false;
        direction = new Vector3(0, 1, 0);
    }
    void Update()
    {
        if( wallDown )
        {
            transform.Rotate(direction * RotateSpeed * Time.deltaTime);
            // transform.rotation is a quaternion, so this compares its raw x component, not an
            // angle in degrees.
            if (transform.rotation.x < 0.48f)
            {
                wallDown = false;
            }
        }
    }
}
