/*
 * Destroys the trap once "girl" has spent more than 2 seconds in total inside the trigger. The
 * timer adds up across separate stays and is never reset.
 */
using UnityEngine;

public class DestroyTrap : MonoBehaviour
{
    public GameObject trap;

    private float time = 0;

    private void OnTriggerStay(Collider other)
    {
        Debug.Log(other.gameObject.name);
         if (other.gameObject.name == "girl")
        {
            time += Time.deltaTime;
            if (time > 2)
                Destroy(trap);   
        }
    }
}
