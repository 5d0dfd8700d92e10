/*
 * When the girl is inside and F is pressed this frame or the on-screen F flag is 1, this hands the
 * game03_Circledoor_death_right key to SameSceneTrans.trans.
 */
using UnityEngine;

public class Circledoor_death_right : tipTrigger
{

    protected override void Trans()
    {

        if (entered)
        {
            if (Input.GetKeyDown(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.girl)
                {
                    Game_UI_logic.control_player_F = -1;

                    SameSceneTrans.trans("game03_Circledoor_death_right");

                }
            }
        }
    }
}
