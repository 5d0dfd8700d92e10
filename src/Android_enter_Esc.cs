using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flips the pause flag between -1 and 1.
/// </summary>
public class Android_enter_Esc : MonoBehaviour//开启或关闭暂停界面
{
    void ESC()
    {
        Game_UI_logic.control_game_ESC = -Game_UI_logic.control_game_ESC;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
