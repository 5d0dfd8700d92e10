/*
 * Spawns the character in this scene at a position chosen by BornPoint.transFlag. The first time
 * it runs, it registers three named positions.
 */
using UnityEngine;

public class CreatGirl02 : MonoBehaviour
{
    public GameObject charactor;
    public Vector3[] position;

    private Vector3 newPosition;
    void Awake()
    {
        // Only one key is checked, and the dictionary is static, so positions are stored once per
        // run. After that, inspector changes are ignored. position needs at least three entries.
        if (!BornPoint.point.ContainsKey("game02_start"))
        {
            BornPoint.point.Add("game02_start", position[0]);
            BornPoint.point.Add("game02_doorPosition", position[1]);
            BornPoint.point.Add("game02inductionDoor", position[2]);
        }

        switch (BornPoint.transFlag)
        {
            case transFlag.game2_1to02:
                newPosition = BornPoint.point["game02_doorPosition"];
                break;
            case transFlag.game2_2to02:
                newPosition = BornPoint.point["game02inductionDoor"];
                break;
            // Any other flag, including the initial game01to02, uses the start position.
            default:
                newPosition = BornPoint.point["game02_start"];
                break;
        }

        Instantiate(charactor, newPosition, Quaternion.identity);
    }
}
