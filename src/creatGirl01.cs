/*
 * Spawns the character at the start position, or at the door position when arriving with
 * game02to01. On first run it registers the two positions.
 */
using UnityEngine;

public class creatGirl01 : MonoBehaviour
{
    public GameObject charactor;
    public Vector3[] position;

    private Vector3 newPosition;
    void Awake()
    {
        // position needs at least two entries, and they are read once per run.
        if (!BornPoint.point.ContainsKey("game01_start"))
        {
            BornPoint.point.Add("game01_start", position[0]);
            BornPoint.point.Add("game01_doorPosition", position[1]);
        }

        switch (BornPoint.transFlag)
        {
            case transFlag.game02to01:
                newPosition = BornPoint.point["game01_doorPosition"];
                break;
            default:
                newPosition = BornPoint.point["game01_start"];
                break;
        }

        Instantiate(charactor, newPosition, Quaternion.identity);
    }
}
