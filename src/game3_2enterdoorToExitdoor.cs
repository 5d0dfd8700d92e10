/*
 * Needs the girl active: on F or control_player_F at 1, it clears entered, consumes the request
 * and teleports both characters to game3_2DownExitdoor within the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class game3_2enterdoorToExitdoor : tipTrigger
{
    protected override void Trans()
    {
        if (entered == true)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    entered = false;
                    Game_UI_logic.control_player_F = -1;
                    SameSceneTrans.trans("game3_2DownExitdoor");
                }
            }
        }
    }
}
