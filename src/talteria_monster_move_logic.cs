/*
 * Moves the object back and forth between beginPos and finalPos in world space, starting with a
 * jump to beginPos. Each Update moves StepPerSec/120 units toward the current target. Because this
 * is per frame, real speed scales with frame rate and equals StepPerSec only at 120 fps. Within
 * 0.01 of the target, the object snaps onto it and turns around.
 */
using UnityEngine;

public class talteria_monster_move_logic : MonoBehaviour
{
    private const int FRAQUENCY= 120;
    public Vector3 beginPos = new Vector3(0, 0, 0);
    public Vector3 finalPos = new Vector3(0, 0, 0);//两个点
    public float StepPerSec = 2f;

    private bool direction=true;
    // Start is called before the first frame update
    void Start()
    {
        transform.Translate(beginPos - this.transform.position,Space.World);
        direction = true;//往终点走
    }

    // Update is called once per frame
    void Update()
    {
        if (direction)
        {
            if (Vector3.Distance(this.transform.position, finalPos) > 0.01)
            {
                // With StepPerSec 2, the step is about 0.0167 units, so a 5-unit leg takes about
                // 300 frames.
                transform.Translate((finalPos - this.transform.position).normalized * this.StepPerSec / FRAQUENCY, Space.World);
                return;
            }
            else
            {
                direction = false;
                // The step can be larger than the 0.01 threshold, so the object may pass slightly,
                // for example from 0.015 away to 0.0017 beyond. This snap then puts it exactly on
                // the point.
                transform.Translate(finalPos - this.transform.position,Space.World);
                return;
            }
        }
        else if(Vector3.Distance(this.transform.position,beginPos)>0.01)
        {
            transform.Translate((beginPos - this.transform.position).normalized * this.StepPerSec / FRAQUENCY, Space.World);
            return;
        }
        else
        {
            // If beginPos equals finalPos, the object snaps in place and flips direction every
            // frame.
            direction = true;
            transform.Translate(beginPos - this.transform.position, Space.World);
            return;
        }
    }
}
