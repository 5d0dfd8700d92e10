/*
 * Shrinks the fear line's X scale as the firefly moves away from the girl, and shrinks it further
 * over time while the firefly stays farther off than where it started. Start records the starting
 * distance, the firefly's offset from the girl and the line's full X scale. While the girl is
 * controlled, LateUpdate recomputes the scale each frame. Once the scale reaches zero, it puts the
 * firefly back beside the girl. When control switches to the other character, the line returns to
 * full length.
 */
using UnityEngine;
[AddComponentMenu("GameScripts/AfraidLineManager")]
public class AfraidLineManager : MonoBehaviour
{
    [Range(5, 55)]
    public float ratio = 24; //恐惧线与萤火虫距离变化比例
    public Transform girl;//女孩物体
    public Transform firefly;//萤火虫物体
    public Transform afraidLine;//恐惧线
    [Range(0, 3)]
    public float timeSpeed = 0.3f; //特殊情况如   无萤火虫附近个数或=1，恐惧线长度随时间缩小速度系数

    float defaultDistance; //默认距离
    float maxDistance; //最大比例的距离 - 到为0时的距离
    Vector3 defaultFireflyPos;//萤火虫在女孩左右的默认位置
    float defauleAfraidLineXScale;//默认恐惧线长度比例
    float fireflyTime = 0; //特殊情况计时

    void Start()
    {
        // This lookup replaces any inspector value, so an object tagged AfraidLine must exist when
        // Start runs.
        afraidLine = GameObject.FindGameObjectWithTag("AfraidLine").GetComponent<Transform>();
        defaultDistance = GetDistance();
        defaultFireflyPos = firefly.transform.position - girl.transform.position;
        // Example: a starting distance of 2 with ratio 24 gives a zero-scale distance of 48.
        maxDistance = ratio * defaultDistance;
        defauleAfraidLineXScale = afraidLine.localScale.x;
    }
    void LateUpdate()
    {
        if (Data.currentCharactor == Charactor.girl) // 切人后不执行
        {
            if (afraidLine.localScale.x > 0) //未缩小完，执行
            {
                SetAfraidLineScale();   //恐惧线长度依据距离变化
                if (GetDistance() > defaultDistance)   //萤火虫附近个数为1时，萤火虫不动，设置恐惧线参数
                {
                    // The timer grows only while the firefly is farther away than at Start, and
                    // each frame adds Time.fixedDeltaTime to it.
                    fireflyTime += Time.fixedDeltaTime;
                }
            }
            else
            {
                SetFireflyDefault(); //缩小完，萤火虫还原
                fireflyTime = 0;
            }
        }
        else
        {
            fireflyTime = 0; //切人，初始化参数
            // Only X is reset to its full value; Y and Z keep their current values.
            afraidLine.localScale = new Vector3(defauleAfraidLineXScale,
                afraidLine.localScale.y, afraidLine.localScale.z);  //恐惧线还原
        }
    }

    float GetDistance() //距离计算 - 女孩与萤火虫
    {
        return Vector3.Distance(girl.position, firefly.position);
    }

    Vector3 CalculateScale() //计算恐惧线缩放比例 - 目标 - 公式
    {
        return new Vector3(CalculateXScale(), afraidLine.localScale.y, afraidLine.localScale.z);
    }
    float CalculateXScale() //计算X方向缩放
    {
        // Example: starting distance 2 and max 48 give a divisor of 46. A distance of 25 with a
        // timer of 0 gives (48-25)/46 = 0.5, so the line is at half length. The time term is then
        // subtracted, so the result can drop to zero or below, and that sends LateUpdate to the
        // reset branch.
        return defauleAfraidLineXScale * ((maxDistance - GetDistance()) / (maxDistance - defaultDistance)
            - timeSpeed * fireflyTime * Time.fixedDeltaTime);
    }

    void SetAfraidLineScale() //设置恐惧线缩放
    {
        afraidLine.localScale = CalculateScale();
    }
    void SetFireflyDefault()//萤火虫还原
    {
        // Restoring the offset makes the distance equal the starting distance, so the distance
        // term of the formula becomes exactly 1.
        firefly.transform.position = girl.transform.position + defaultFireflyPos;
        SetAfraidLineScale();
    }
}
