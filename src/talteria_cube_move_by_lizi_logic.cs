/*
 * Moves a platform back and forth between beginPos and finalPos. Start snaps it to beginPos, and
 * each frame it steps toward the current target by speed / 120, then snaps onto the target and
 * reverses once within 0.01. Each step is stored in the static PlatformSpeed, which all instances
 * share, so the platform updated last in a frame sets its value.
 */
using UnityEngine;

/// <summary>
/// 最终版水平运动平台
/// </summary>
public class talteria_cube_move_by_lizi_logic : MonoBehaviour
{
    public static Vector3 PlatformSpeed;
    public Vector3 beginPos = new Vector3(0, 0, 0);//设置运动的起始位置
    public Vector3 finalPos = new Vector3(0, 0, 0);//设置运动的终止位置
    public bool moveby_lizi = true;
    public float speed = 2;//运动速度
    //方向变量，表明物体目前是向beginPos移动还是向finalPos移动
    private bool direction = true;//初始为true

    /// <summary>
    /// The step per frame is speed / 120, whatever the actual frame rate: with speed 2 each frame
    /// moves about 0.0167 units, so 1 unit takes 60 frames.
    /// </summary>
    private const int FRAQUENCY = 120;

    void Start()
    {
        //将物体移动到beginPos位置
        transform.Translate(beginPos - transform.position, Space.World);
        direction = true;
    }

    // Update is called once per frame
    void Update()
    {
           if(direction)
        {
            if (Vector3.Distance(transform.position, finalPos) > 0.01)
            {                    //记录平台速度，要除以帧率，不然1秒会有帧率倍的速度

                PlatformSpeed = (finalPos - transform.position).normalized* speed / FRAQUENCY;
                transform.Translate(PlatformSpeed, Space.World);
            }
            else
            {
                direction = false;
                PlatformSpeed = finalPos - transform.position;
                transform.Translate(PlatformSpeed, Space.World);
            }
        }
        else
        {
            if (Vector3.Distance(transform.position, beginPos) > 0.01)
            {                    //记录平台速度，要除以帧率，不然1秒会有帧率倍的速度
                
                PlatformSpeed = (beginPos - transform.position).normalized* speed /FRAQUENCY;
                transform.Translate(PlatformSpeed, Space.World);
            }
            else
            {
                direction = true;
                PlatformSpeed = beginPos - transform.position;
                transform.Translate(PlatformSpeed, Space.World);
            }
        }
    }
}
