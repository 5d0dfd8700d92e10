/*
 * Boy movement that reuses NewGirlControl's fields. Update reads input through gMove. FixedUpdate
 * keeps z at 0, sets horizontal speed from ox, handles one jump request from oy, adds gravity and
 * moves the CharacterController.
 */
using UnityEngine;

[AddComponentMenu("GameScripts/BoyMove")]
public class BoyMove : NewGirlControl
{
    void Start()
    {
        died = false;
        canJumpTwice = true;
        OnPlatform = true;

        jump_cnt = 0;
        ox = 0;
        oy = 0;
        cc = GetComponent<CharacterController>();
        outsideSpeed = new Vector3(0, 0, 0);
    }

    void FixedUpdate()
    {
        // Both position and velocity have z forced to 0, which keeps the boy on the 2D plane.
        newSpeed = transform.position;
        newSpeed.z = 0;
        transform.position = newSpeed;
        // Starting from the controller's current velocity keeps the vertical speed between frames,
        // so gravity builds up.
        newSpeed = cc.velocity;
        newSpeed.z = 0;

        if (cc.isGrounded)
        {
            jump_cnt = 0;
        }
        if (OnPlatform)
        {
            outsideSpeed = talteria_cube_move_by_lizi_logic.PlatformSpeed;
        }
        newSpeed.x = ox * moveSpeed;

        if (oy == 1)
        {
            if (cc.isGrounded || canJumpTwice)
            {
                // jump_cnt is reset when grounded. Jumps are allowed at counts 0 and 1, so a
                // second jump in mid-air is possible.
                if (jump_cnt <= 1)
                {
                    newSpeed.y = jumpSpeed;
                    jump_cnt += 1;
                }
            }
        }
        // Clearing oy means each jump request is used at most once.
        oy = 0;
        newSpeed.y -= gravity * Time.deltaTime;

        cc.Move(newSpeed * Time.deltaTime);
    }

    void Update()
    {
        gMove();
    }
}
