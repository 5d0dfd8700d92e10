/*
 * When the girl is inside and F is held or the on-screen F flag is 1, this hands the
 * game03_1_Circledoor key to SameSceneTrans.trans; entered stays set.
 */
using UnityEngine;

public class circledoor_3_1_1 : tipTrigger
{

    protected override void Trans()
    {
        if (entered)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    Game_UI_logic.control_player_F = -1;

                    SameSceneTrans.trans("game03_1_Circledoor");
                  
                }
            }
        }
    }
}
