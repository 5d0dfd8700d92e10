/*
 * Spawns the character prefab in scene 4_1 at a point chosen by how the player arrived. On its
 * first run it copies the nine inspector positions into the shared BornPoint.point table under
 * game4_1_* keys. It then reads BornPoint.transFlag and instantiates the character at the matching
 * point.
 */
using UnityEngine;

public class CreateGirl4_1 : MonoBehaviour
{
    public GameObject charactor;

    /// <summary>
    /// Needs at least nine entries, in the order start, left, right, upleft, upright, downleft,
    /// downright, frileft, friright.
    /// </summary>
    public Vector3[] position;

    private Vector3 newPosition;
    private void Start()
    {
        // The positions are registered only once, checked through the start key. Later loads of
        // the scene reuse the first stored values and never add the keys a second time.
        if(!BornPoint.point.ContainsKey("game4_1_start"))
        {
            BornPoint.point.Add("game4_1_start",position[0]);
            BornPoint.point.Add("game4_1_left",position[1]);
            BornPoint.point.Add("game4_1_right",position[2]);
            BornPoint.point.Add("game4_1_upleft",position[3]);
            BornPoint.point.Add("game4_1_upright",position[4]);
            BornPoint.point.Add("game4_1_downleft",position[5]);
            BornPoint.point.Add("game4_1_downright",position[6]);
            BornPoint.point.Add("game4_1_frileft",position[7]);
            BornPoint.point.Add("game4_1_friright",position[8]);
        }

        // Each flag maps to the opposite point. For example, a transFlag of game4_1_right places
        // the character at the stored left point, and upleft maps to upright. Any other flag,
        // including one from a different scene, uses the start point.
        switch(BornPoint.transFlag)
        {
            case transFlag.game4_1_right:
                newPosition = BornPoint.point["game4_1_left"];
                break;
            case transFlag.game4_1_left:
                newPosition = BornPoint.point["game4_1_right"];
                break;
            case transFlag.game4_1_upleft:
                newPosition = BornPoint.point["game4_1_upright"];
                break;
            case transFlag.game4_1_upright:
                newPosition = BornPoint.point["game4_1_upleft"];
                break;
            case transFlag.game4_1_downleft:
                newPosition = BornPoint.point["game4_1_downright"];
                break;
            case transFlag.game4_1_downright:
                newPosition = BornPoint.point["game4_1_downleft"];
                break;
            case transFlag.game4_1_frileft:
                newPosition = BornPoint.point["game4_1_friright"];
                break;
            case transFlag.game4_1_friright:
                newPosition = BornPoint.point["game4_1_frileft"];
                break;
            default:
                newPosition = BornPoint.point["game4_1_start"];
                break;
        }
        Instantiate(charactor,newPosition,Quaternion.identity);
    }
}
