/*
 * Runs the same auto-run loop as autoMove with different settings: gravity 5, forward speed 1.1,
 * jump on W or on Game_UI_logic.control_player_jump. If the player came through the truth door
 * without all chips (from4_1 is true), Start deactivates the object tagged "firefly".
 */
using UnityEngine;

public class autoMove2 : MonoBehaviour
{
    public CharacterController cc;
    public float g = 5f;//重力加速度
    public float mSpeed = 1.1f;//移动速度
    public float jSpeed = 5f;//跳跃速度

    public KeyCode k = KeyCode.W;//跳跃按键
    /// <summary>
    /// Set to 1 by Update when a jump is asked for. It is used and cleared on the next FixedUpdate
    /// whether or not the character is grounded.
    /// </summary>
    int oy = 0;
    Vector3 newSpeed;
    // Start is called before the first frame update
    void Start()
    {
        if(talteria_truthdoor_logic.from4_1 == true)
        {
            GameObject.FindWithTag("firefly").SetActive(false);
        }
        cc = GetComponent<CharacterController>();
        cc.Move(Vector3.zero);
        oy = 0;
    }

    void FixedUpdate()
    {
        newSpeed = transform.position;
        newSpeed.z = 0;
        transform.position = newSpeed;
        newSpeed = cc.velocity;
        newSpeed.z = 0;
        if (oy == 1 && cc.isGrounded == true)
            newSpeed.y = jSpeed;
        oy = 0;
        newSpeed.y -= g * Time.deltaTime;
        // The x speed is set directly every step, so the forward speed stays fixed at mSpeed and
        // does not build up.
        newSpeed.x = mSpeed;
        cc.Move(newSpeed * Time.deltaTime);
    }
    private void Update()
    {

        if (Input.GetKeyDown(k) || Game_UI_logic.control_player_jump == 1)
        {
            oy = 1;
            Game_UI_logic.control_player_jump = -1;
        }

    }
}
