using UnityEngine;

/// <summary>
/// Stores mask_2_2 from the inspector. Update has no statements.
/// </summary>
public class mask_logic : MonoBehaviour
{
    public GameObject mask_2_2;

    // Update is called once per frame
    void Update()
    {
       
    }
}
