/*
 * Spawns the character group for this area at a position chosen from the last transition flag. The
 * first Start registers nine startPositon entries in the shared BornPoint.point dictionary, so the
 * array needs at least nine elements. The keys match the ones the door and death scripts pass to
 * SameSceneTrans.trans.
 */
using UnityEngine;

public class creategirl3_1 : MonoBehaviour
{
    public GameObject allCharactor;

    public Vector3[] startPositon;

    private Vector3 newPosition;

    // Start is called before the first frame update
    void Start()
    {
        // Checking one key guards all nine Adds, because Dictionary.Add throws on a duplicate key.
        // A later Start reuses the positions stored the first time instead of this instance's
        // array.
        if (!BornPoint.point.ContainsKey("game03_1_startpoint"))
        {
            BornPoint.point.Add("game03_1_startpoint", startPositon[0]);
            BornPoint.point.Add("game03_1_toptoleft", startPositon[1]);
            BornPoint.point.Add("game03_1_lefttomiddle", startPositon[2]);
            BornPoint.point.Add("game03_1_righttomiddle", startPositon[3]);
            BornPoint.point.Add("gmae03_1_downtoright", startPositon[4]);
            BornPoint.point.Add("game03_1_Circledoor", startPositon[5]);
            BornPoint.point.Add("game03_1_Circledoor_death_left", startPositon[6]);
            BornPoint.point.Add("game03_1_Circledoor_death_right", startPositon[7]);
            BornPoint.point.Add("game03_1_inductiondoor",startPositon[8]);
        }

        // Any flag not listed here, including one left over from another area, falls back to the
        // start point. For example, transFlag.game03_1_inductiondoor resolves to startPositon[8].
        switch (BornPoint.transFlag)
        {
            case transFlag.game03_1_toptoleft: newPosition = BornPoint.point["game03_1_toptoleft"];break;
            case transFlag.game03_1_lefttomiddle: newPosition = BornPoint.point["game03_1_lefttomiddle"]; break;
            case transFlag.game03_1_righttomiddle: newPosition = BornPoint.point["game03_1_righttomiddle"]; break;
            case transFlag.gmae03_1_downtoright: newPosition = BornPoint.point["gmae03_1_downtoright"]; break;
            case transFlag.game03_1_Circledoor: newPosition = BornPoint.point["game03_1_Circledoor"]; break;
            case transFlag.game03_1_Circledoor_death_left: newPosition = BornPoint.point["game03_1_Circledoor_death_left"]; break;
            case transFlag.game03_1_Circledoor_death_right: newPosition = BornPoint.point["game03_1_Circledoor_death_right"]; break;
            case transFlag.game03_1_inductiondoor: newPosition = BornPoint.point["game03_1_inductiondoor"]; break;
            default: newPosition = BornPoint.point["game03_1_startpoint"]; break;
        }
        // The group is spawned with no rotation and no parent.
        Instantiate(allCharactor, newPosition, Quaternion.identity);
    }
}
