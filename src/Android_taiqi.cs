using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// On release, taiqiup clears all movement and sets control_taiqi to 1; on press, taiqi sets it
/// back to 0.
/// </summary>
public class Android_taiqi : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void taiqi()
    {
        Game_UI_logic.control_taiqi = 0;
    }
    void taiqiup()
    {
        Game_UI_logic.control_player_turn = 0;
        Game_UI_logic.control_float_firefly_turn = 0f;
        Game_UI_logic.control_float_firefly_updown = 0f;
        Game_UI_logic.control_firefly_turn = 0;
        Game_UI_logic.control_firefly_updown = 0;
        Game_UI_logic.control_taiqi = 1;
    }
    // Update is called once per frame
    void Update()
    {
    }
}
