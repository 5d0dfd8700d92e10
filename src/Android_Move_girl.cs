/*
 * Picks which on-screen move control is visible each frame and turns EasyJoystick move events into
 * shared steering values in Game_UI_logic. While control_player_status is -1, only the girl's
 * horizontal turn is set. While it is 1, the firefly gets both raw axis values and quantized turn
 * and up/down values. Quantizing uses a dead zone of 0.24 and gives -1, 0 or 1. The handler is
 * attached and detached with the component's enable state, so events arrive only while it is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.InteropServices;
public class Android_Move_girl : MonoBehaviour//安卓移动
{
    public GameObject control_Player_move;
    public GameObject control_Firefly_move;
    [DllImport("user32.dll")]
    public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

    // Update is called once per frame
    void Update()
    {
        // Either condition alone is enough to show the firefly control, so the two states can
        // disagree for a frame without the girl control appearing.
        if (Game_UI_logic.control_player_status == 1 || Data.currentCharactor == Charactor.firefly)
        {
            control_Player_move.SetActive(false);
            control_Firefly_move.SetActive(true);
        }
        else
        {
            control_Player_move.SetActive(true);
            control_Firefly_move.SetActive(false);
        }
      



    }

    void OnEnable()
    {
        // Subscribes on every enable; OnDisable unsubscribes, so one handler is held at a time.
        EasyJoystick.On_JoystickMove += OnJoystickMove;
    }

    void OnDisable()
    {
        // The event is static and holds a delegate bound to this instance, so without removal the
        // handler would keep firing after disable or destroy.
        EasyJoystick.On_JoystickMove -= OnJoystickMove;
    }

    void OnMouseUpAsButton(EasyButton button)
    {
    }

    void OnJoystickMove(MovingJoystick move)
    {
        float joystickTapDirection_x = move.joystickAxis.x;
        float joystickTapDirection_y = move.joystickAxis.y;
        if (Game_UI_logic.control_player_status == -1)//人在运动
        {

            // For example, x = 0.5 gives turn 1, x = -0.3 gives -1 and x = 0.1 gives 0. An x of
            // exactly ±0.24 matches none of the three checks, so the previous turn value stays.
            if (joystickTapDirection_x > 0.24f)
            {
                Game_UI_logic.control_player_turn = 1;
            }
            if (joystickTapDirection_x < -0.24f)
            {
                Game_UI_logic.control_player_turn = -1;
            }
            if (joystickTapDirection_x > -0.24f && joystickTapDirection_x < 0.24f)
            {
                Game_UI_logic.control_player_turn = 0;
            }
        }


        if (Game_UI_logic.control_player_status == 1)//萤火虫在运动，把朝向量进行了上下左右的四向分区
        {
            // The raw axes are stored next to the quantized ones, so readers can choose analog or
            // stepped steering.
            Game_UI_logic.control_float_firefly_turn = joystickTapDirection_x;
            Game_UI_logic.control_float_firefly_updown = joystickTapDirection_y;
            // The same 0.24 dead zone applies vertically. For example, y = 0.8 gives updown 1 and
            // y = -0.1 gives 0.
            if (joystickTapDirection_y > 0.24f)
            {
                Game_UI_logic.control_firefly_updown = 1;
            }
            if (joystickTapDirection_y < -0.24f)
            {
                Game_UI_logic.control_firefly_updown = -1;
            }
            if (joystickTapDirection_y > -0.24f && joystickTapDirection_y < 0.24f)
            {
                Game_UI_logic.control_firefly_updown = 0;
            }


            if (joystickTapDirection_x > 0.24f)
            {
                Game_UI_logic.control_firefly_turn = 1;
            }
            if (joystickTapDirection_x < -0.24f)
            {
                Game_UI_logic.control_firefly_turn = -1;
            }
            if (joystickTapDirection_x > -0.24f && joystickTapDirection_x < 0.24f)
            {
                Game_UI_logic.control_firefly_turn = 0;
            }
        }
    }
}
