/*
 * Tracks the controlled character. When polled, a LeftControl press while the firefly skill is
 * owned clears the turn input and switches character. Switching back to the girl uses up one
 * pointlizi.
 */
using UnityEngine;

public class Data
{
    public static Charactor currentCharactor = Charactor.girl;
    public static void changecurrentCharactor()
    {              //切人时间如下：拾取萤火虫时切到女孩，按左Ctrl时有萤火虫时切人实现
        if (Input.GetKeyDown(KeyCode.LeftControl) && Game_UI_logic.skill_firefly_have)
        {
            Game_UI_logic.control_player_turn = 0;
            // Adding 1 mod 2 switches between enum values 0 and 1.
            currentCharactor = (Charactor)(((int)currentCharactor + 1) % 2);

            if (currentCharactor == Charactor.girl)
            {
                Game_UI_logic.pointlizi_cnt -= 1;
            }
        }
    }
}
