/*
 * Needs the girl active: records the game2_2to3_2down transfer and calls callMap.GetMapDetails for
 * game_02. It then opens load_scenes and names game_2_1 in Globe.loadName.
 */
using UnityEngine;

public class tipTrigger3 : tipTrigger
{

    protected override void Trans()
    {
        if (entered == true)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    BornPoint.transFlag = transFlag.game2_2to3_2down;
                    Game_UI_logic.control_player_F = -1;
                    callMap.GetMapDetails(MapId.game_02);
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                    // Assigned after LoadScene, which only switches scenes on a later frame.
                    Globe.loadName = "game_2_1";
                }
            }
        }
    }
}
