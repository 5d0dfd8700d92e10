using UnityEngine;

public class point_lizi_move_logic : MonoBehaviour
{
    float temp = 0.3f;
    Transform tr1;
    Vector3 strat_01;
    // Start is called before the first frame update
    void Start()
    {
        tr1 = gameObject.GetComponent<Transform>();
        // Records the starting position once, before anything can move it.
        strat_01 = tr1.position;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
