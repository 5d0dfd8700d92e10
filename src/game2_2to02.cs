/*
 * Needs the girl active: records the game2_2to02 transfer, clears entered and consumes the F
 * request. It stores game_02 in Globe.loadName before opening load_scenes.
 */
using UnityEngine;

public class game2_2to02 : tipTrigger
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
                    BornPoint.transFlag = transFlag.game2_2to02;
                    entered = false;
                    Game_UI_logic.control_player_F = -1;
                    Globe.loadName = "game_02";
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                }
            }
        }
        
    }
}
