/*
 * Needs the girl active: records the game2_1to02 transfer and loads game_02 directly, skipping
 * load_scenes and leaving entered set.
 */
using UnityEngine;

public class tipTrigger2_1_start : tipTrigger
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
                    BornPoint.transFlag = transFlag.game2_1to02;
                    Game_UI_logic.control_player_F = -1;
                    // This is a direct LoadScene, so Globe.loadName is not updated here.
                    UnityEngine.SceneManagement.SceneManager.LoadScene("game_02");
                }
            }
        }
    }
}
