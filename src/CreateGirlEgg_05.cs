/*
 * Spawns the character prefab in scene Egg_05. On its first run it registers three spawn points in
 * BornPoint.point. It then picks one from BornPoint.transFlag: right maps to the left point, left
 * maps to the right point, and anything else maps to start.
 */
using UnityEngine;



public class CreateGirlEgg_05 : MonoBehaviour
{
    public GameObject charactor;

    public Vector3[] position;

    private Vector3 newPosition;
    private void Start()
    {
        // Runs only the first time, so position must hold at least three entries and later loads
        // keep the first values.
        if (BornPoint.point.ContainsKey("Egg_05_start") == false)
        {
            BornPoint.point.Add("Egg_05_start", position[0]);
            BornPoint.point.Add("Egg_05_left", position[1]);
            BornPoint.point.Add("Egg_05_right", position[2]);
        }

        switch (BornPoint.transFlag)
        {
            case transFlag.Egg_05_right:
                newPosition = BornPoint.point["Egg_05_left"];
                break;
            case transFlag.Egg_05_left:
                newPosition = BornPoint.point["Egg_05_right"];
                break;
            default:
                newPosition = BornPoint.point["Egg_05_start"];
                break;
        }

        Instantiate(charactor,
       newPosition,
       Quaternion.identity);
    }
}
