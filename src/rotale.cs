using UnityEngine;

public class rotale : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 40 degrees per second about local z, whatever the frame rate.
        transform.Rotate(0, 0, 40 * Time.deltaTime);
    }
}
