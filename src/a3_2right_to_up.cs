/*
 * Trigger that moves the firefly within the current scene through SameSceneTrans with the key
 * game03_02toright. enter shows the tip and sets entered for any firefly-tagged collider. Trans
 * acts only when F is held or the touch F flag is 1 and the firefly is the current character, and
 * it resets the flag and entered before the move.
 */
using UnityEngine;

public class a3_2right_to_up : tipTrigger
{
    protected override void Trans()
    {
        if (entered)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.firefly)
                {
                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    SameSceneTrans.trans("game03_02toright");
                    
                }
            }
        }
    }

    protected override void enter(Collider other)
    {
        Debug.Log(other.name);
        if (other.tag.Equals("firefly"))
        {

            tip.GetComponent<Renderer>().enabled = true;
            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }

    protected override void exit(Collider other)
    {
        Debug.Log(other.name);
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }

    }
}
