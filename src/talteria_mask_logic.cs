/*
 * Hides this object's mesh while a Player-tagged collider is inside its trigger and shows it again
 * when it leaves.
 */
using UnityEngine;

public class talteria_mask_logic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Stay fires each physics step while overlapping, so the renderer is re-hidden even if
    /// something else enables it.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = true;
        }
    }

    void Update()
    {
    }
}
