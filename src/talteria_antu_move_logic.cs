/*
 * Makes the object jitter at random inside a square of half-width move_r_length around its start.
 * Every fifth frame it picks one of four axis directions. If the step keeps it strictly inside the
 * square, it moves by move_speed times that step and stretches its scale from the start scale
 * along the same axis.
 */
using UnityEngine;

public class talteria_antu_move_logic : MonoBehaviour
{
    // Start is called before the first frame update
    Transform game_tr1;
    Vector3 start_pos;
    Vector3 start_scal;
    public float move_r_length = 2;
    public float move_speed = 1;
    public float move_length = 0.01f;
    public float scal_speed= 2;
    Vector3[] move_temp = new Vector3[4];

    private float move_x_l;
    private float move_x_r;
    private float move_y_l;
    private float move_y_r;
    private int rand_move_way;
    private int rand_t;
    private int t1 = 0;
    void Start()
    {
        game_tr1 = gameObject.GetComponent<Transform>();
        start_pos = game_tr1.position;
        start_scal = gameObject.GetComponent<Transform>().localScale;
        move_x_l = start_pos.x-move_r_length;
        move_x_r = start_pos.x + move_r_length;
        move_y_l = start_pos.y-move_r_length;
        move_y_r = start_pos.y + move_r_length;
        // move_temp holds four steps, each move_length long: right, up, left and down, with z left
        // at 0.
        move_temp[0].x = move_length;
        move_temp[0].y = 0;
        move_temp[1].x = 0;
        move_temp[1].y = move_length;
        move_temp[2].x = -move_length;
        move_temp[2].y = 0;
        move_temp[3].x = 0;
        move_temp[3].y = - move_length;

    }

    // Update is called once per frame
    void Update()
    {
        t1++;
        rand_move_way = Random.Range(0, 4);
        rand_t = 5;
        if (t1%rand_t==0)
        {
            if (game_tr1.position.x + move_temp[rand_move_way].x > move_x_l && game_tr1.position.x + move_temp[rand_move_way].x < move_x_r)
            {
                if (game_tr1.position.y + move_temp[rand_move_way].y > move_y_l && game_tr1.position.y + move_temp[rand_move_way].y < move_y_r)
                {
                    // Scale is set from start_scal, not added up: with the defaults, a right step
                    // gives x scale start + 0.02 and a left step start - 0.02.
                    game_tr1.localScale = start_scal + scal_speed * move_temp[rand_move_way];
                    game_tr1.position += move_speed*move_temp[rand_move_way];
                }
            }
        }
    }
}
