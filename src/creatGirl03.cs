/*
 * Spawns the character at one of the registered positions according to BornPoint.transFlag,
 * falling back to the start position. On first run it registers ten named positions from the
 * position array.
 */
using UnityEngine;

public class creatGirl03 : MonoBehaviour
{
    public GameObject charactor;
    public Vector3[] position;

    private Vector3 newPosition;
    void Awake()
    {
        // All ten are added together, so position needs at least ten entries, and later inspector
        // edits are ignored for the rest of the run.
        if (!BornPoint.point.ContainsKey("game03_start"))
        {
            BornPoint.point.Add("game03_start", position[0]);
            BornPoint.point.Add("game03Up", position[1]);
            BornPoint.point.Add("game03Exitdoor", position[2]);
            BornPoint.point.Add("game3_2DownInductiondoor", position[3]);
            BornPoint.point.Add("game3_2RightInductionDoor", position[4]);
            BornPoint.point.Add("game3_2DownExitdoor", position[5]);
            BornPoint.point.Add("game03_Circledoor", position[6]);
            BornPoint.point.Add("game03_Circledoor_death_left", position[7]);
            BornPoint.point.Add("game03_Circledoor_death_right", position[8]);
            BornPoint.point.Add("game03_02toright", position[9]);
        } 

        // Example: game3_2to4_1 spawns at "game03Up". game03EnterdoortoExitdoor spawns at the exit
        // door. Each of the two death flags spawns at its own side.
        switch (BornPoint.transFlag)
        {
            case transFlag.game3_2to4_1:
                newPosition = BornPoint.point["game03Up"];
                break;
            case transFlag.game03EnterdoortoExitdoor:
                newPosition = BornPoint.point["game03Exitdoor"];
                break;
            case transFlag.game3_2npcToDown:
                newPosition = BornPoint.point["game3_2DownInductiondoor"];
                break;
            case transFlag.game3_2UpToRight:
                newPosition = BornPoint.point["game3_2RightInductionDoor"];
                break;
            case transFlag.game3_2UpEnterdoorToDownExitdoor:
                newPosition = BornPoint.point["game3_2DownExitdoor"];
                break;
            case transFlag.game03_Circledoor:
                newPosition = BornPoint.point["game03_Circledoor"];
                break;
            case transFlag.game03_Circledoor_death_left:
                newPosition = BornPoint.point["game03_Circledoor_death_left"];
                break;
            case transFlag.game03_Circledoor_death_right:
                newPosition = BornPoint.point["game03_Circledoor_death_right"];
                break;
            // Flags not listed, including the initial value, use "game03_start".
            default:
                newPosition = BornPoint.point["game03_start"];
                break;
        }

        Instantiate(charactor, newPosition, Quaternion.identity);
    }
}
