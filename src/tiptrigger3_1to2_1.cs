/*
 * Needs the girl active: records game3_1to2_1, consumes the F request, stores game_2_1 in
 * Globe.loadName and opens load_scenes.
 */
using UnityEngine;

public class tiptrigger3_1to2_1 : tipTrigger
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

                    BornPoint.transFlag = transFlag.game3_1to2_1;
                    // -1 marks the shared F request as used.
                    Game_UI_logic.control_player_F = -1;
                    Globe.loadName = "game_2_1";
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");

                }
            }
        }
    }
}
