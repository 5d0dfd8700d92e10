/*
 * Shows the tip while an object named "girl" or tagged boyplayer is inside this trigger, and hides
 * it when that object leaves.
 */
using UnityEngine;

public class AppearTip : MonoBehaviour
{
    public GameObject tip;

    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "girl" || other.tag == "boyplayer")
        {
            tip.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.name == "girl" || other.tag == "boyplayer")
        {
            tip.SetActive(false);
        }
    }
}
