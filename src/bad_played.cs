using UnityEngine;

/// <summary>
/// Marks the first bad ending as seen once the scene holding it starts; this feeds the completion
/// score.
/// </summary>
public class bad_played : MonoBehaviour//只运行一次
{
    // Start is called before the first frame update
    void Start()
    {
        Played_thing.bedend1_played = 1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
