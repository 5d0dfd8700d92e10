/*
 * Needs the girl active: with F held or control_player_F at 1, it records the game01to02 transfer,
 * opens load_scenes and names game_02 in Globe.loadName.
 */
using UnityEngine;

public class Tiptrigger1 : tipTrigger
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
                    BornPoint.transFlag =transFlag.game01to02;
                    Game_UI_logic.control_player_F = -1;
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                    // Set after LoadScene but still in time, because that scene switch happens on
                    // a later frame.
                    Globe.loadName = "game_02";
                }
            }
        }
    }
}
