// Small working replacement for the EasyTouch asset's joystick and button: moving the stick raises
// EasyJoystick.On_JoystickMove with its axis; pressing or releasing an enabled EasyButton sends its
// down and up message names to its receiver object, and each frame it stays down after the first
// sends its held (press) message. The host's part drives them (EngineHost).
using UnityEngine;

public class MovingJoystick
{
    public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour
{
    public delegate void JoystickMoveHandler(MovingJoystick move);
    public static event JoystickMoveHandler On_JoystickMove;

    internal void Move(Vector2 axis)
    {
        if (On_JoystickMove != null) On_JoystickMove(new MovingJoystick { joystickAxis = axis });
    }
    internal static void Clear() { On_JoystickMove = null; }
}

public class EasyButton : MonoBehaviour
{
    public bool enable = true;
    public GameObject receiverGameObject;
    public string downMethodName = "";
    public string pressMethodName = "";
    public string upMethodName = "";
    bool held, downFrame;

    internal void Press(bool down)
    {
        held = downFrame = down;
        Send(down ? downMethodName : upMethodName);
    }

    // The loop calls this before Update: the first frame after the press is the down frame, each
    // later one sends the held message.
    internal void Hold()
    {
        if (held && !downFrame) Send(pressMethodName);
        downFrame = false;
    }

    void Send(string message)
    {
        if (enable && receiverGameObject != null && message != "") receiverGameObject.SendMessage(message, this);
    }
}
