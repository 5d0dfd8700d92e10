using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets jump and jump-sound requests for other scripts to read.
/// </summary>
public class Android_enter_Jump : MonoBehaviour
{

    void jump()
    {
        Game_UI_logic.control_player_jump_audio = 1;
        Game_UI_logic.control_player_jump = 1;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
