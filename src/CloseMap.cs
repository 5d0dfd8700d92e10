/*
 * Setting -1 tells callMap's Update to close the map.
 */
using UnityEngine;
[AddComponentMenu("GameScripts/CloseMap")]
public class CloseMap : MonoBehaviour
{
    public void Close()
    {
        Game_UI_logic.control_game_maps = -1;
    }
}
