/*
 * Base class for the door triggers. OnTriggerEnter and OnTriggerExit forward to the virtual enter
 * and exit, which show or hide tip and set entered for colliders named girl or tagged boyplayer.
 * LateUpdate calls the virtual Trans every frame; subclasses override it to pick a destination,
 * and this default loads game_02 directly.
 */
using UnityEngine;

public class tipTrigger : MonoBehaviour
{

    public GameObject tip;
    protected bool entered;
    protected void LateUpdate()
    {
        Trans();
    }
    protected virtual void Trans()
    {
        if (entered == true)
        {
            //传送
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    UnityEngine.SceneManagement.SceneManager.LoadScene("game_02");
                    // -1 marks the shared request as used, so later frames don't repeat it.
                    Game_UI_logic.control_player_F = -1;
                }
            }
        }
    }
    protected void OnTriggerEnter(Collider other)
    {
        enter(other);
    }
    protected virtual void enter(Collider collider)
    {
        // tip must be assigned, since its Renderer and Animator are fetched here.
        if (collider.name.Equals("girl")|| collider.tag=="boyplayer")
        {
            tip.GetComponent<Renderer>().enabled = true;
            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }
    protected virtual void exit(Collider collider)
    {
        if (collider.name.Equals("girl") || collider.tag == "boyplayer")
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
    protected void OnTriggerExit(Collider other)
    {
        exit(other);
    }
}
