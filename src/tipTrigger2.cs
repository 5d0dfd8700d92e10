/*
 * Needs the girl active: clears entered, records the game02to1 transfer and consumes the F
 * request. It then opens load_scenes with game_-1-1 set in Globe.loadName.
 */
using UnityEngine;

public class tipTrigger2 : tipTrigger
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
                    entered = false;
                    BornPoint.transFlag = transFlag.game02to1;
                    Game_UI_logic.control_player_F = -1;
                    Globe.loadName = "game_-1-1";
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                }
            }
        }
    }
}
