using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flips the map flag between -1 and 1.
/// </summary>
public class Android_enter_M : MonoBehaviour
{
    void mapup()
    {
        Game_UI_logic.control_game_maps = -Game_UI_logic.control_game_maps;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
