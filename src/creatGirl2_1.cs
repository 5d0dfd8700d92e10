/*
 * Spawns the character at one of six positions it registers on first run, chosen by
 * BornPoint.transFlag. Unmatched flags use the start position.
 */
using UnityEngine;

public class creatGirl2_1 : MonoBehaviour
{
    public GameObject charactor;
    public Vector3[] position;

    private Vector3 newPosition;
    void Start()
    {
        // position needs at least six entries, stored once per run.
        if (!BornPoint.point.ContainsKey("game2_1_start"))
        {
            BornPoint.point.Add("game2_1_start", position[0]);
            BornPoint.point.Add("game2_1_up", position[1]);
            BornPoint.point.Add("game2_1_down", position[2]);
            BornPoint.point.Add("game2_1_left", position[3]);
            BornPoint.point.Add("game2_1_right", position[4]);
            BornPoint.point.Add("game2_1_upright", position[5]);
        }
        switch (BornPoint.transFlag)
        {
            // This flag and game2_1_start both land on the same position as the default.
            case transFlag.game2_2to3_2down:
                newPosition = BornPoint.point["game2_1_start"];
                break;
            case transFlag.game2_1_start:
                newPosition = BornPoint.point["game2_1_start"];
                break;
            case transFlag.game2_1_up:
                newPosition = BornPoint.point["game2_1_up"];
                break;
            case transFlag.game2_1_down:
                newPosition = BornPoint.point["game2_1_down"];
                break;
            case transFlag.game2_1_left:
                newPosition = BornPoint.point["game2_1_left"];
                break;
            case transFlag.game2_1_right:
                newPosition = BornPoint.point["game2_1_right"];
                break;
            // Arrival with game3_1to2_1 uses the up-right position.
            case transFlag.game3_1to2_1:
                newPosition = BornPoint.point["game2_1_upright"];
                break;
            default:
                newPosition = BornPoint.point["game2_1_start"];
                break;
        }
        Instantiate(charactor, newPosition, Quaternion.identity);
    }
}
