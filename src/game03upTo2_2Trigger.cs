/*
 * Needs the girl active: records the game3_2Upto2_2 transfer, consumes the F request, opens
 * load_scenes and names game_2_2 in Globe.loadName.
 */
using UnityEngine;

public class game03upTo2_2Trigger : tipTrigger
{
    protected override void Trans()
    {
        if (entered == true)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    //地图顺序控制
                    Game_UI_logic.control_player_F = -1;
                    BornPoint.transFlag = transFlag.game3_2Upto2_2;
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                    // Assigned after LoadScene, which only switches scenes on a later frame.
                    Globe.loadName = "game_2_2";
                }
            }
        }

    }
}
