/*
 * When the girl is inside and F is held or tapped, this hands game03_1_lefttomiddle to
 * SameSceneTrans.trans; entered is cleared only after that call returns.
 */
using UnityEngine;

public class enterdoor_lefttomiddle : tipTrigger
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

                    SameSceneTrans.trans("game03_1_lefttomiddle");
					entered = false;

				}
			}
		}
	}
}
