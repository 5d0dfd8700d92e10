/*
 * Moves this object around the shared WayPoints.wayPoints list without stopping, at speed units
 * per second. When it reaches the last point it jumps straight back to the first one and does not
 * travel back to it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Move : MonoBehaviour
{
    public float speed = 5f;
    private Transform[] ways; //  存所有的点  
    private int index;  //  存当前走到的是哪个点

    private void Start()
    {
        // WayPoints fills this static array in Awake, which Unity runs before any Start for
        // objects loaded with the scene, so it is ready here.
        ways = WayPoints.wayPoints;   //  把获取到的点，赋值给ways
        index = 0;  //  刚开始让index=0;
    }
    private void Update()
    {
        MoveTo();


    }
    private void MoveTo()
    {

        // After the snap below, index equals the array length; this check brings it back to 0 on
        // the next frame.
        if (index > ways.Length - 1)
        {         //  当index超出范围时，重新等于零
            index = 0;
        }

        //  cube物体向点的位置进行运动
        transform.Translate((ways[index].position - transform.position).normalized * Time.deltaTime * speed);

        //  当两个物体相距0.1的时候，index++，意味着 cube向下一个点走
        if (Vector3.Distance(ways[index].position, transform.position) < 0.1f)
        {
            index++;
            if (index == ways.Length)
            {
                transform.position = ways[0].position;//  意味着回到所有点的index=0时的位置（所在位置）
            }
        }
    }

}
