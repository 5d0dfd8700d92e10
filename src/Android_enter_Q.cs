/*
 * Sets control_player_Q as a three-state flag from button events: 1 on Q, 0 on Qkeep and -1 on
 * Qout.
 */
using UnityEngine;
using UnityEngine.UI;

public class Android_enter_Q : MonoBehaviour
{
    void Qkeep()
    {
        Game_UI_logic.control_player_Q = 0;
    }
    void Q()
    {
        Game_UI_logic.control_player_Q = 1;
    }
    void Qout()
    {
        Game_UI_logic.control_player_Q = -1;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
