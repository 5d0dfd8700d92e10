using UnityEngine;

public class enterdoor_toptoleft : tipTrigger
{
	
	protected override void Trans()
	{
		if (entered)
		{
			if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
			{
				if (Data.currentCharactor == Charactor.girl)
				{
                    // Consumes the on-screen F press, and entered is cleared so a held F does not
                    // repeat it.
                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    
					SameSceneTrans.trans("game03_1_toptoleft");

				}
			}
		}
	}
}
