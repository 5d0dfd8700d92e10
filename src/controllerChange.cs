/*
 * Allows a switch check while pointlizi remain or while the girl is active, so switching away from
 * the girl is always checked.
 */
using UnityEngine;

public class controllerChange : MonoBehaviour
{
    void Update()
    {
        if (Game_UI_logic.pointlizi_cnt > 0 || Data.currentCharactor == Charactor.girl)
        {
            Data.changecurrentCharactor();
        }
    }
}
