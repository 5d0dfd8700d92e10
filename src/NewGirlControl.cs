/*
 * Base class for the girl's movement: it holds the speed settings, the shared static flags and the
 * input handling. gMove turns A, D and Space, or the on-screen control flags, into ox and oy,
 * which the subclass reads in its physics step. died, canJumpTwice and OnPlatform are static, so
 * every instance and other scripts share one value. The raycast helpers report whether any
 * collider lies within the given margin below, left or right of the pivot.
 */
using UnityEngine;

public class NewGirlControl : MonoBehaviour
{
    //是否已经死亡
    public static bool died = false;
    //可以二次跳
    public static bool canJumpTwice = false;

    public static bool OnPlatform = false;
    //移动速度
    public float moveSpeed = 2;
    //跳跃速度
    public float jumpSpeed = 5;
    //重力
    public float gravity = 10;

    public float DownMargin = 0.1f;
    public float LeftMargin = 0.1f;
    public float RightMargin = 0.1f;

    //跳变量
    protected int jump_cnt;

    //x移动方向
    protected float ox;
    //y移动方向
    protected float oy;

    //CharacterController组件对象
    protected CharacterController cc;
    //移动向量
    protected Vector3 newSpeed;
    //运动物体
    protected Vector3 outsideSpeed;

    public bool IsGrounded()
    {
        return Physics.Raycast(transform.position, Vector3.down, DownMargin);
    }

    public bool IsLeftBanned()
    {
        return Physics.Raycast(transform.position, Vector3.left, LeftMargin);
    }
    public bool IsRightBanned()
    {
        return Physics.Raycast(transform.position, Vector3.right, RightMargin);
    }

    //处理玩家输入
    protected void gMove()
    {
        //键盘輸入
        if (Input.GetKey(KeyCode.D)||Game_UI_logic.control_player_turn==1)    //向右
            ox = 1;
        if (Input.GetKey(KeyCode.A) || Game_UI_logic.control_player_turn == -1)   //向左
            ox = -1;
        if (Input.GetKeyDown(KeyCode.Space) || Game_UI_logic.control_player_jump == 1)   //向上（跳)
        {
            // The on-screen jump flag is reset so one tap gives one jump request.
            Game_UI_logic.control_player_jump = 0;
            oy = 1;
        }

        // This check comes last, so a key release or control_taiqi == 1 overrides a direction set
        // earlier in the same call.
        if (Input.GetKeyUp(KeyCode.D) || Input.GetKeyUp(KeyCode.A)||Game_UI_logic.control_taiqi==1)
        {
            ox = 0;
        }
    }
}
