/*
 * When the object named exactly "girl" enters this trigger, the linked trap object is deactivated.
 */
using UnityEngine;

public class CubeDanger : MonoBehaviour
{

    public GameObject trap;

    private void OnTriggerEnter(Collider col)
    {
        if (col.name.Equals("girl"))
        {
            trap.SetActive(false);
        }
    }
}
