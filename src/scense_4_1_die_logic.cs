using UnityEngine;

public class scense_4_1_die_logic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// Empty handler: trigger entries here have no effect.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        
    }
}
