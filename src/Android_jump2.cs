/*
 * Sets the shared jump2 control flag to 1 whenever jump is called.
 */
using UnityEngine;

public class Android_jump2 : MonoBehaviour
{

    void jump() {
        Game_UI_logic.control_player_jump2 = 1;
    }
    void Update()
    {
        
    }
}
