/*
 * Go plays the warning clip on ani, with no mode check.
 */
using UnityEngine;

[AddComponentMenu("GameScripts/playAninamtion")]
public class playwarningAni : MonoBehaviour
{
    public Animation ani;//声明一个变量控制动画
    public void Go()
    {
        ani.Play("warning");
    }
}
