/*
 * Destroys this trap object when a collider whose object is named girl enters it.
 */
using UnityEngine;

public class trap01 : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "girl")
        {
            Destroy(gameObject);
        }
    }
}
