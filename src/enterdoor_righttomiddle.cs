/*
 * When the girl is inside and F is held or tapped, this consumes the tap, clears entered and hands
 * game03_1_righttomiddle to SameSceneTrans.trans.
 */
using UnityEngine;

public class enterdoor_righttomiddle : tipTrigger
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
                    entered = false;
                    SameSceneTrans.trans("game03_1_righttomiddle");

				}
			}
		}
	}
}
