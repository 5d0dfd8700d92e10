using UnityEngine;

public class DoorTrigger : MonoBehaviour
{
    public GameObject tip;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The tip shows only while the object named "girl" is inside. The renderer and the animator
    /// are switched together on entry and exit.
    /// </summary>
    private void OnTriggerEnter(Collider col)
    {
        if (col.name.Equals("girl"))
        {
            tip.GetComponent<Renderer>().enabled = true;

            tip.GetComponent<Animator>().enabled = true;

        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.name.Equals("girl"))
        {
            tip.GetComponent<Renderer>().enabled = false;

            tip.GetComponent<Animator>().enabled = false;
        }
    }
}
