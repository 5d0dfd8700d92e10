/*
 * A tipTrigger portal within the scene. While entered, pressing F, or a pending F request, while
 * the girl is active moves both the Player-tagged object and the object named "firefly" to the
 * position of another, with z set to -1.8.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class circleDoor : tipTrigger
{ 

    /// <summary>
    /// The destination object. Only its position is read.
    /// </summary>
    public GameObject another;

    Vector3 newpos;

    protected override void Trans()
    {
        if(entered)
        {
            if(Input.GetKeyDown(KeyCode.F)|| Game_UI_logic.control_player_F == 1)
            {
                if(Data.currentCharactor == Charactor.girl)
                {
                    Game_UI_logic.control_player_F = -1;
                    var girl = GameObject.FindWithTag("Player");
                    var firefly = GameObject.Find("firefly");
                    var controler = girl.GetComponent<CharacterController>();
                    // The controller is turned off while teleporting so it does not overwrite the
                    // new transform position. It is turned back on right after.
                    controler.enabled = false;
                    newpos = another.transform.position;
                    // Both characters are placed at depth -1.8, whatever the destination's own z
                    // is.
                    newpos.z = -1.8f;
                    girl.transform.position = newpos;
                    firefly.transform.position = newpos;
                    controler.enabled = true;
                    entered = false;
                   
                }
            }
        }
    }
}
