/*
 * When the girl is inside and F is held or tapped on screen, this consumes the tap, clears entered
 * and hands gmae03_1_downtoright to SameSceneTrans.trans.
 */
using UnityEngine;

public class enterdoor_downtoright : tipTrigger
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
                    entered =false;
					SameSceneTrans.trans("gmae03_1_downtoright");

				}
			}
		}
	}
}
