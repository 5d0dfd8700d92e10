/*
 * Opens a two-piece gate: while the object named girl is inside the trigger, the tip is shown and
 * animated, and holding F destroys up after 0.5 s and down after 1 s.
 */
using UnityEngine;

public class Open : MonoBehaviour
{
    public GameObject up;
    public GameObject down;
    public GameObject tip;
    private bool entered;
    private void Update()
    {
        if (entered==true && Input.GetKey(KeyCode.F))
        {
            Destroy(this.up,0.5f);
            Destroy(this.down,1f);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Without a tip, entered stays false, so F never opens anything.
        if (other.name.Equals("girl") && tip!=null)
        {
            tip.GetComponent<Renderer>().enabled = true;
            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.name.Equals("girl") && tip != null)
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }

}
