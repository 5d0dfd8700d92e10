using UnityEngine;

/// <summary>
/// Marks the good ending as seen, which adds 22 towards completion.
/// </summary>
public class good_played : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Played_thing.goodend_played = 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
