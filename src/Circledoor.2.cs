/*
 * When the girl is inside this trigger and F is held or the on-screen F flag is 1, this hands the
 * game03_Circledoor key to SameSceneTrans.trans.
 */
using UnityEngine;

public class Circledoor : tipTrigger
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
                    // Clearing entered stops a held F from triggering another transfer on the next
                    // call.
                    entered = false;
                    SameSceneTrans.trans("game03_Circledoor");

                }
            }
        }
    }
}
