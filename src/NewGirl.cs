/*
 * Drives the girl's CharacterController on each physics step. It pins her to z = 0, sets
 * horizontal speed from ox, applies a pending jump and gravity, then moves her. Update fills ox
 * and oy through gMove only while she is the current character; otherwise it stops her sideways
 * movement. Start resets died, the counters and OnPlatform, and copies the double-jump skill from
 * Game_UI_logic.
 */
using UnityEngine;

public class NewGirl : NewGirlControl
{
    // Start is called before the first frame update
    public GameObject g1;      //粒子光效开关
    void Start()
    {
        died = false;

        //是否获得二次跳技能
        canJumpTwice = Game_UI_logic.skill_jump_double;
        NewGirlControl.OnPlatform = true;

        jump_cnt = 0;
        ox = 0;
        oy = 0;

        cc = GetComponent<CharacterController>();
        outsideSpeed = new Vector3(0, 0, 0);
    }

    void FixedUpdate()
    {
        //player's z does not move
        newSpeed = this.transform.position;
        newSpeed.z = 0;
        this.transform.position = newSpeed;

        // Starting from the controller's velocity carries vertical speed across steps; with the
        // default gravity of 10 and a 0.02 step, each step subtracts 0.2.
        newSpeed = cc.velocity;
        newSpeed.z = 0;

        if (cc.isGrounded)
        {
            jump_cnt = 0;
        }

        if (NewGirlControl.OnPlatform)
        {
            outsideSpeed = talteria_cube_move_by_lizi_logic.PlatformSpeed;
            
        }

        //角色横向移动速度
        newSpeed.x = ox * moveSpeed;

        //跳跃行为:在地面上或拥有二段跳时最多连跳两次
        if (oy == 1)
        {
            if (cc.isGrounded || canJumpTwice)
            {
                // jump_cnt counts jumps since she last touched ground. The values 0 and 1 pass, so
                // she gets at most two jumps, and the second one only if canJumpTwice is set.
                if (jump_cnt <= 1)
                {
                    newSpeed.y = jumpSpeed;
                    jump_cnt += 1;
                }
            }
        }
        // The jump request is dropped every step, so a press that cannot be used is not saved for
        // later.
        oy = 0;

        //下落
        newSpeed.y -= gravity * Time.deltaTime;
        cc.Move(newSpeed * Time.deltaTime);

    }

    
    void Update()
    {
        if (Data.currentCharactor == Charactor.girl)
        {
            this.gMove();
        }
        else
            ox = 0;
    }

    
    void open_jump_particle()
    {
        g1.SetActive(false);         //二次跳粒子特效开关，角色进入当前状态后先关闭;
    }
}
