using UnityEngine;

public class drop_by_pos : MonoBehaviour
{
    public float temp_pos = 2;
    Vector3 v1 = new Vector3(0, 0.1f, 0);
    GameObject g1;
    Transform tr1;
    // Start is called before the first frame update
    void Start()
    {
        g1 = GameObject.Find("girl");
    }

    // Update is called once per frame
    void Update()
    {
        if (g1 == null)
        {
            g1 = GameObject.Find("girl");
        }
        else
        {
            tr1 = GameObject.Find("girl").GetComponent<Transform>();
            // Once the girl is more than temp_pos units to the right, this sinks 0.1 units every
            // frame, so the speed depends on frame rate.
            if (tr1.position.x > temp_pos+gameObject.GetComponent<Transform>().position.x)
            {
                GetComponent<Transform>().position -= v1;

            }
        }
        
    }
}
