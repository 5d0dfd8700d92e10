using UnityEngine;

public class BillBoard : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Copies the camera rotation each frame; needs a camera tagged MainCamera or Camera.main
        // is null.
        transform.rotation = Camera.main.transform.rotation;//拿到camera的rotation
    }
}
