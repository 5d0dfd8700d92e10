using UnityEngine;

/// <summary>
/// Marks the second bad ending as seen; each counts 5 towards completion.
/// </summary>
public class bad_played1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Played_thing.bedend2_played = 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
