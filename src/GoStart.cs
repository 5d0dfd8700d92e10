/*
 * A tipTrigger whose Trans runs each LateUpdate and teleports the girl within this scene to the
 * game3_3Enter point. It fires only when she is active inside the trigger and F is held or
 * control_player_F is 1.
 */
using UnityEngine;

[AddComponentMenu("GameScripts/GoStart")]
public class GoStart : tipTrigger
{
    protected override void Trans()
    {
        if (entered == true)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    Game_UI_logic.control_player_F = -1;
                    SameSceneTrans.trans("game3_3Enter");
                    tip.GetComponent<Renderer>().enabled = false;
                    entered = false;
                }
            }
        }

    }
}
