/*
 * Any collider staying inside sets the static OnPlatform flag, and any collider leaving clears it.
 */
using UnityEngine;

public class SetOnPlatform : MonoBehaviour
{
    void OnTriggerStay(Collider other)
    {
        NewGirlControl.OnPlatform=true;
    }

    void OnTriggerExit(Collider other)
    {
        NewGirlControl.OnPlatform = false;
    }
}
