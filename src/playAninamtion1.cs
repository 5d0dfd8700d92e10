using UnityEngine;

[AddComponentMenu("GameScripts/playAninamtion")]
public class playAninamtion1 : MonoBehaviour
{
    public Animation ani;//声明一个变量控制动画

    public void Go()
    {
        // Same check as playAni: warning plays only in model.trans.
        if (callMap.mode == model.trans)
        {
            ani.Play("warning");
        }
    }
}
