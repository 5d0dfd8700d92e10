/*
 * A girl-only tipTrigger. While entered, holding F or a pending F request calls
 * SameSceneTrans.trans with game4_1_left and clears both the request and entered.
 */
using UnityEngine;

public class toExitDoorTrigger4_1 : tipTrigger
{
    protected override void Trans()
    {
        if (entered && Data.currentCharactor == Charactor.girl)
        {
            // GetKey accepts a held key. Clearing entered below stops a held key from firing every
            // frame.
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                Game_UI_logic.control_player_F = -1;
                SameSceneTrans.trans(transFlag.game4_1_left.ToString());
                entered = false;
            }
        }
    }
}
