using UnityEngine;

/// <summary>
/// Spins about local z; when the flag is set, the speed scales with the collected particle count,
/// so zero particles stop the spin.
/// </summary>
public class anto_rotale : MonoBehaviour
{
    public float rotale_speed = 40;
    // Start is called before the first frame update
    public bool control_point_particle_rotale_flag = false;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (control_point_particle_rotale_flag)
        {
            transform.Rotate(0, 0, rotale_speed * Time.deltaTime*Game_UI_logic.pointlizi_cnt);
        }
        else
        {
            transform.Rotate(0, 0, rotale_speed * Time.deltaTime);
        }
        
    }
}
