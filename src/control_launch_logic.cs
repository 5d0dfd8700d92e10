/*
 * Enables talteria_launch_logic on g1 only while a Player-tagged collider is inside this trigger.
 * The launcher's FixedUpdate, and its Start on first enable, therefore run only then.
 */
using UnityEngine;

public class control_launch_logic : MonoBehaviour
{
    public GameObject g1;

    private void OnTriggerEnter(Collider collider) {
        if(collider.tag == "Player")
        {
            g1.GetComponent<talteria_launch_logic>().enabled = true;
        }
    }
    private void OnTriggerExit(Collider collider) {
        if(collider.tag == "Player")
        {
            g1.GetComponent<talteria_launch_logic>().enabled = false;
        }
    }
}
