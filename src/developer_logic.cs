using UnityEngine;

public class developer_logic : MonoBehaviour
{
    public float speed = 1f;
    private Vector3 pos = new Vector3(0, 0.35f, 0);
    private Transform tr1;
    // Start is called before the first frame update
    void Start()
    {
        tr1 = gameObject.GetComponent<Transform>();
    }

    private void FixedUpdate()
    {
        // Moves 0.35 × speed up per physics step; at the default 0.02 s step, speed 1 is 17.5
        // units per second.
        tr1.position += speed * pos;
    }
}
