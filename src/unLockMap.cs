/*
 * Each frame, the F key or control_player_F == 1 unlocks this map in callMap. While the flag stays
 * 1, the entry is set to true again every frame.
 */
using UnityEngine;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/UnlockMap")]
public class UnlockMap : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.F)
            ||Game_UI_logic.control_player_F == 1)
        {
            callMap.GetMapDetails(mapId);
        }
    }
    /// <summary>
    /// The map that this component unlocks.
    /// </summary>
    public MapId mapId;//解锁对应的地图
}
