/*
 * Needs the girl active: calls callMap.GetMapDetails for game_3_1 and opens load_scenes with
 * badEnding as the target. It sets no BornPoint.transFlag.
 */
using UnityEngine;
public class tiptrigger3_1to4_1 : tipTrigger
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
                    // -1 marks the shared F request as used.
                    Game_UI_logic.control_player_F = -1;
                    callMap.GetMapDetails(MapId.game_3_1);
                    Globe.loadName = "badEnding";
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                }
            }
        }
    }
}
