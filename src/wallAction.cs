/*
 * While a non-girl character is inside the trigger, F, by key or on-screen flag, sets the static
 * wallRotate.wallDown and marks this wall as activated. The tip shows when a firefly-tagged
 * collider enters with the girl current and the wall not yet activated. It hides when the firefly
 * leaves, or on any exit once the wall is activated.
 */
using UnityEngine;

public class wallAction : MonoBehaviour
{
    public GameObject tip;
    /// <summary>
    /// Never reset in this class, so once set the tip cannot show again.
    /// </summary>
    bool actived=false;

    private void OnTriggerStay(Collider other)
    {
        if (Data.currentCharactor != Charactor.girl)
        {
            if (Input.GetKeyDown("f") || Game_UI_logic.control_player_F == 1)
            {
                wallRotate.wallDown = true;
                actived = true;
                // Clearing the on-screen press keeps the next stay callback from reading it again.
                Game_UI_logic.control_player_F = 0;
            }
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        enter(other);
    }

    private void OnTriggerExit(Collider other)
    {
        exit(other);
    }

    protected void enter(Collider other)
    {
        if (other.tag.Equals("firefly") &&Data.currentCharactor==Charactor.girl&&!actived)
        {
            tip.GetComponent<Renderer>().enabled=true;
            tip.GetComponent<Animator>().enabled = true;
        }
    }
    protected void exit(Collider other)
    {
        Debug.Log(other.name);
        if (other.name.Equals("firefly")||actived)
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
        }
    }
}
