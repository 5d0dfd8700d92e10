/*
 * Needs the girl active: records game2_1to3_1 and calls callMap.GetMapDetails for game_2_1. It
 * then stores game_3_1 in Globe.loadName and opens load_scenes.
 */
using UnityEngine;

public class tiptrigger2_1to3_1 : tipTrigger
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
                    BornPoint.transFlag = transFlag.game2_1to3_1;
                    // entered stays set, so the tip remains shown until exit.
                    Game_UI_logic.control_player_F = -1;
                    callMap.GetMapDetails(MapId.game_2_1);
                    Globe.loadName = "game_3_1";
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                }
            }
        }
    }
}
