/*
 * Sends the girl to the scene named in to_sense, through the loading scene, when she is inside the
 * trigger and F or the on-screen F control is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Door_manager : tipTrigger
{
    public string to_sense;
    public BornPoint BornPoint_transFlag;

    protected override void Trans()
    {

        if (entered)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F==1)
            {
                if (Data.currentCharactor == Charactor.girl)
                {
                    // Sets the on-screen F flag to -1, so its value of 1 no longer passes the
                    // check above.
                    Game_UI_logic.control_player_F = -1;
                    Globe.loadName = to_sense;
                    SceneManager.LoadScene("load_scenes");
                    
                }
                
            }
        }
        
    }
}
