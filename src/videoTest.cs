using UnityEngine;

/// <summary>
/// Has no behaviour; the empty Update still runs every frame while enabled.
/// </summary>
public class videoTest : MonoBehaviour
{


    // Update is called once per frame
    void Update()
    {
        
    }
}
