using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// F button: 1 while pressed, -1 on release.
/// </summary>
public class Android_enter_F : MonoBehaviour
{
    void fup()
    {
        Game_UI_logic.control_player_F = -1;
    }
    void F()
    {
        Game_UI_logic.control_player_F = 1;
    }
    // Update is called once per frame
    void Update()
    {
       

    }
}
