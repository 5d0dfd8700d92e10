/*
 * Registers four named positions on first run. It always spawns at "game3_3Enter", whatever
 * BornPoint.transFlag is.
 */
using UnityEngine;
public class creatGirl3_3 : MonoBehaviour
{
    public GameObject allCharactor;
    public Vector3[] startPositon;

    private Vector3 newPosition;
    void Start()
    {
        // startPositon needs at least four entries.
        if (!BornPoint.point.ContainsKey("game3_3Enter"))
        {
            BornPoint.point.Add("game3_3Enter", startPositon[0]);
            BornPoint.point.Add("game3_3ExitA2d1", startPositon[1]);
            BornPoint.point.Add("game3_3ExitA2d3", startPositon[2]);
            BornPoint.point.Add("game3_3ExitA3d1", startPositon[3]);
        }

        newPosition = BornPoint.point["game3_3Enter"];

        Instantiate(allCharactor, newPosition, Quaternion.identity);
    }
}
