/*
 * Toggles control between girl and firefly. Going back to the girl is free, but becoming the
 * firefly needs and spends one pointlizi_cnt.
 */
using UnityEngine;
using UnityEngine.UI;

public class Android_enter_Ctrl : MonoBehaviour
{
    void ctrlup()
    {
        
    }
    void ctrl()
    {

        if (Game_UI_logic.control_player_status == 1)//自己是萤火虫
        {
            Game_UI_logic.control_player_status = -1;//-1是自己的人
            Data.currentCharactor = Charactor.girl;
        }
        else if (Game_UI_logic.pointlizi_cnt >= 1 && Game_UI_logic.control_player_status == -1)
        {
            // With pointlizi_cnt at 0, neither branch runs and the tap does nothing.
            Game_UI_logic.control_player_status = 1;
            Game_UI_logic.pointlizi_cnt -= 1;

            Data.currentCharactor = Charactor.firefly;
        }


    }



}
