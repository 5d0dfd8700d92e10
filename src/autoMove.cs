using UnityEngine;
using UnityEngine.SceneManagement;

public class autoMove : MonoBehaviour
{

    public CharacterController cc;
    public static bool getAllChip;
    public float g = 10f;//重力加速度
    public float mSpeed = 2f;//移动速度
    public float jSpeed = 5f;//跳跃速度

    public KeyCode k = KeyCode.I;//跳跃按键
    /// <summary>
    /// A jump request flag: 1 means a jump is pending. Update sets it because key presses are seen
    /// per frame, and FixedUpdate may not run in the frame of a press.
    /// </summary>
    int oy = 0;
    Vector3 newSpeed;
    // Start is called before the first frame update
    void Start()
    {
        getAllChip = Game_UI_logic.chip01 && Game_UI_logic.chip02 && Game_UI_logic.chip03
            && Game_UI_logic.chip04 && Game_UI_logic.chip05;
        if (!getAllChip)
        {
            this.gameObject.SetActive(false);
        }
        cc = GetComponent<CharacterController>();
        oy = 0;
    }

    void FixedUpdate()
    {
        // Sets the object's z position back to 0 before each move, keeping the runner on one
        // plane.
        newSpeed = transform.position;
        newSpeed.z = 0;
        transform.position = newSpeed;
        newSpeed = cc.velocity;
        newSpeed.z = 0;
        if (oy == 1 && cc.isGrounded == true)
            newSpeed.y = jSpeed;
        oy = 0;
        // Inside FixedUpdate, Time.deltaTime gives the fixed step. With g = 10 and a 0.02 step,
        // vertical speed drops by 0.2 each step.
        newSpeed.y -= g * Time.deltaTime;
        newSpeed.x = mSpeed;
        cc.Move(newSpeed * Time.deltaTime);
    }
    private void Update()
    {

        if (Input.GetKeyDown(k) || Game_UI_logic.control_player_jump2 == 1)
        {
            oy = 1;
            Game_UI_logic.control_player_jump2 = -1;
        }

    }
}
