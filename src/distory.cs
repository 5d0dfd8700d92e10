using UnityEngine;

public class distory : MonoBehaviour
{
    // Start is called before the first frame update
    public float dis_time = 10;
    void Start()
    {
        // Removes the object dis_time seconds after it starts, ten by default.
        Destroy(gameObject, dis_time);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
