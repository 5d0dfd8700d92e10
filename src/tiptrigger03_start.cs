/*
 * Needs the girl active: records the game3_2to2_2 transfer, consumes the F request, opens
 * load_scenes and names game_2_2.
 */
using UnityEngine;

public class tiptrigger03_start : tipTrigger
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
                    BornPoint.transFlag = transFlag.game3_2to2_2;
                    Game_UI_logic.control_player_F = -1;
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                    // Set after LoadScene, which switches scenes on a later frame.
                    Globe.loadName = "game_2_2";
                }
            }
        }
    }
}
