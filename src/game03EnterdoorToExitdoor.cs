/*
 * Needs the girl active: on F or control_player_F at 1, it clears entered and teleports the girl
 * and firefly to the game03Exitdoor point in this scene.
 */
using UnityEngine;
public class game03EnterdoorToExitdoor : tipTrigger
{
    protected override void Trans()
    {
        if (entered == true)
        {
            if (Input.GetKey(KeyCode.F)|| Game_UI_logic.control_player_F==1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    SameSceneTrans.trans("game03Exitdoor");
                }
            }
        }

    }
}
