/*
 * Firefly-only trigger: enter shows the tip for colliders tagged firefly while the firefly is
 * active. F or control_player_F then clears entered and moves both characters to
 * game3_2RightInductionDoor in this scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class game3_2UpToRight : tipTrigger
{
    protected override void Trans()
    {
        if (entered == true)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.firefly)
                {
                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    SameSceneTrans.trans("game3_2RightInductionDoor");
                }
            }
        }

    }

    protected override void enter(Collider other)
    {
        Debug.Log(other.name);
        if (other.tag.Equals("firefly") && Data.currentCharactor==Charactor.firefly)
        {
            tip.GetComponent<Renderer>().enabled = true;
            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }

    protected override void exit(Collider other)
    {
        Debug.Log(other.name);
  
        // Exit checks the name, not the tag or the active character, so leaving hides the tip even
        // after a character switch.
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
