/*
 * Base class for the girl: girlAnimation turns the D/A keys, or the shared turn and control_taiqi
 * flags, into an aniState code that Girl passes to the Animator. The codes are 0 for moving right,
 * 0.9 for stopped after right, 0.5 for moving left, 0.3 for stopped after left and 0.1 for idle
 * too long. The checks run in order, so the last match in a frame wins.
 */
using UnityEngine;

public class girlControl : MonoBehaviour
{
    
    /// <summary>
    /// With 3, aniState becomes 0.1 once the idle or faceToLeft state has lasted more than 3 s.
    /// </summary>
    public float maxStandTime = 3;
    public float speed = 6;
    public float jumpSpeed = 8;//Jump Speed
    public float gravity = 20;//Gravity
    protected float standTime;

    protected float aniState = 0.9f;//动画状态值
    protected CharacterController characterController;//人物碰撞控制
    protected Vector3 moveDirection = Vector3.zero;//移动向量
    protected Animator animator;//动画控制器
    protected bool jumped = false;//是否跳跃
    protected bool iszero=false;
    /// <summary>
    /// 1 means right, -1 left and 0 none. This lets a control_taiqi release stop only the side that
    /// was moving.
    /// </summary>
    private int wjnuse = 0;

    /**
     * 女孩动画控制
     */
    protected void girlAnimation()
    {
        //面向右侧
        if (Input.GetKey(KeyCode.D) || (Game_UI_logic.control_player_turn == 1&& Game_UI_logic.control_taiqi==0))
        {
            wjnuse = 1;
            aniState = 0f;
            standTime = 0;
            // Consumes the UI right-turn request so it acts only once.
            Game_UI_logic.control_player_turn = 0;
        }

        /**
         * 停止
         */
        if (Input.GetKeyUp(KeyCode.D) || (Game_UI_logic.control_taiqi == 1 && wjnuse == 1))
        {
            aniState = 0.9f;
            standTime = 0;
            wjnuse = 0;
            Game_UI_logic.control_taiqi = 0;
        }
        //向左侧移动
        if (Input.GetKey(KeyCode.A) || (Game_UI_logic.control_player_turn == -1 && Game_UI_logic.control_taiqi == 0))
        {
            wjnuse = -1;
            aniState = 0.5f;//切动画
            standTime = 0;
        }
        /**
         * 停止
         */
        if (Input.GetKeyUp(KeyCode.A) || (Game_UI_logic.control_taiqi == 1 && wjnuse == -1))
        {
            aniState = 0.3f;
            standTime = 0;
            wjnuse = 0;
            Game_UI_logic.control_taiqi = 0;
        }

        //停顿超过一定时间
        if (animator.GetCurrentAnimatorStateInfo(0).IsName("idle") || animator.GetCurrentAnimatorStateInfo(0).IsName("faceToLeft"))
        {
            standTime = standTime + Time.deltaTime;//计时器
            if (standTime > maxStandTime)
            {
                aniState = 0.1f;//切动画
            }


        }
    }

}
