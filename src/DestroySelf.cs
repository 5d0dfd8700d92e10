/*
 * Destroys this object when an object named "girl" enters its trigger.
 */
using UnityEngine;

public class DestroySelf : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "girl")
        {
            Destroy(this.gameObject);
        }
    }
}
