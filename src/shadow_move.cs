/*
 * Lets the player drop a shadow at their position and later snap back to it, and tracks facing in
 * static fields. D/A or Game_UI_logic.control_player_turn sets facing. Q (or control_player_Q ==
 * 1) places the shadow for two pointlizi_cnt and sets flag. Releasing Q (or control_player_Q ==
 * -1) then moves tr1 to the shadow and hides it.
 */
using UnityEngine;
using UnityEngine.UI;
public class shadow_move : MonoBehaviour
{
    public Transform tr1;
    public float speed = 1.0f;
    public GameObject creat_shadow;
    Vector3 shadow_direction;
    float distance;

    /// <summary>
    /// Static, so other scripts can read the current facing; Start resets it because static values
    /// outlive scene reloads.
    /// </summary>
    public static Vector3 mianxiang = new Vector3(1.0f, 0, 0);
    public static int chaoxaing = 1;
    private bool flag = false;
    
    void Start()
    {
        mianxiang = new Vector3(1, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.D)||Game_UI_logic.control_player_turn ==1)
        {
            
            mianxiang =new Vector3(1,0,0);
            chaoxaing = 1;
            
        }
        if (Input.GetKeyDown(KeyCode.A)||Game_UI_logic.control_player_turn == -1)
        {
            mianxiang = new Vector3(-1, 0, 0);
            chaoxaing = -1;
        }

        // A count above one is required, so subtracting two never goes below zero.
        if (Game_UI_logic.pointlizi_cnt > 1)
        {
            if (Input.GetKeyDown(KeyCode.Q)||Game_UI_logic.control_player_Q ==1)
            {
                creat_shadow.SetActive(true);
                creat_shadow.GetComponent<Transform>().position = tr1.position;
                Game_UI_logic.pointlizi_cnt -= 2;
                flag = true;
            }
           

            
        }
        if (flag)
        {
            if (Input.GetKeyUp(KeyCode.Q)||Game_UI_logic.control_player_Q == -1)
            {
                // The controller is switched off around the direct position write, since an
                // enabled CharacterController can override it.
                tr1.GetComponent<CharacterController>().enabled = false;
                tr1.position = creat_shadow.GetComponent<Transform>().position;
                tr1.GetComponent<CharacterController>().enabled = true;
                creat_shadow.SetActive(false);
                Game_UI_logic.control_player_Q = 0;
                flag = false;
            }
            
        }
        
    }
}
