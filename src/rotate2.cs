using UnityEngine;

public class rotate2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns -20 degrees per second about z, independent of frame rate.
        this.transform.Rotate(0, 0, -20.0f * Time.deltaTime);
    }
}
