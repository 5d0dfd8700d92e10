/*
 * When the girl is inside and F is pressed or tapped, this records the game3_3to2_2 flag and loads
 * load_scenes with Globe.loadName set to game_2_2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class game3_3to2_2 : tipTrigger
{

    protected override void Trans()
    {

        if (entered)
        {
            if (Input.GetKeyDown(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                
                if (Data.currentCharactor == Charactor.girl)
                {
                    BornPoint.transFlag = transFlag.game3_3to2_2;
                    Game_UI_logic.control_player_F = -1;
                    SceneManager.LoadScene("load_scenes");
                    // LoadScene completes on a later frame, so setting the name after the call
                    // still happens before load_scenes starts.
                    Globe.loadName = "game_2_2";
                }
            }
        }
    }
}
