/*
 * Needs the girl active: records game3_2to4_1 and calls callMap.GetMapDetails for both game_3_2
 * and game_4_1. It then names game_4_1 in Globe.loadName, opens load_scenes and clears entered.
 */
using UnityEngine;

public class tiptrigger3_2to4_1 : tipTrigger
{
    protected override void Trans()
    {
        if (entered == true)
        {
            //传送
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    Game_UI_logic.control_player_F = -1;
                    BornPoint.transFlag = transFlag.game3_2to4_1;
                    callMap.GetMapDetails(MapId.game_3_2);
                    callMap.GetMapDetails(MapId.game_4_1);
                    Globe.loadName = "game_4_1";
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                    // Cleared after LoadScene, which takes effect on a later frame, so this line
                    // still runs.
                    entered = false;

                }
            }
        }
    }
}
