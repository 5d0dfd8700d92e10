/*
 * Spawns the character prefab at a position chosen by BornPoint.transFlag. On first run it
 * registers seven named positions from startPositon. Any unmatched flag uses the left-up position.
 * Unlike some spawners, this one runs in Start.
 */
using UnityEngine;
public class creatGirl : MonoBehaviour
{
    public GameObject allCharactor;
    public Vector3[] startPositon;

    private Vector3 newPosition;
    void Start()
    {
        // All seven keys are added together, so checking one of them stands in for all.
        // startPositon needs at least seven entries.
        if (!BornPoint.point.ContainsKey("game2_2RightDownPositon"))
        {
            BornPoint.point.Add("game2_2LeftUpPositon", startPositon[0]);
            BornPoint.point.Add("game2_2RightUpPositon", startPositon[1]);
            BornPoint.point.Add("game2_2LeftDownPositon", startPositon[2]);
            BornPoint.point.Add("game2_2RightDownPositon", startPositon[3]);
            BornPoint.point.Add("rightInductionDoor", startPositon[4]);
            BornPoint.point.Add("leftExitDoor", startPositon[5]);
            BornPoint.point.Add("game-1right", startPositon[6]);
        }

        // Example: game3_2to2_2 spawns at the left-down position, and game2_2LeftToRight spawns at
        // the right induction door.
        switch (BornPoint.transFlag)
        {
            case transFlag.game3_2to2_2:
                newPosition = BornPoint.point["game2_2LeftDownPositon"];
                break;
            case transFlag.game2_2LeftToRight:
                newPosition = BornPoint.point["rightInductionDoor"];
                break;
            case transFlag.game2_2rightToLeft:
                newPosition = BornPoint.point["leftExitDoor"];
                break;
            case transFlag.game3_2Upto2_2:
                newPosition = BornPoint.point["game2_2RightUpPositon"];
                break;
            case transFlag.game3_3to2_2:
                newPosition = BornPoint.point["game2_2RightDownPositon"];
                break;
            // game02to1 uses the position stored under "game-1right".
            case transFlag.game02to1:
                newPosition = BornPoint.point["game-1right"];
                   break;
            default:
                newPosition = BornPoint.point["game2_2LeftUpPositon"];
                break;
        }
        // The spawn always has no rotation.
        Instantiate(allCharactor, newPosition, Quaternion.identity);
    }
}
