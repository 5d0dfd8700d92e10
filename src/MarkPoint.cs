using UnityEngine;

public class MarkPoint : MonoBehaviour
{
    public Vector3 bornPoint1_1;
    // Start is called before the first frame update
    void Start()
    {
        // Registers the spawn for the key game_02 in BornPoint.point.
        BornPoint.point.Add("game_02", bornPoint1_1);
    }
}
