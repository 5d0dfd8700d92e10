using UnityEngine;

[AddComponentMenu("GameScripts/playAni")]
public class playAni : MonoBehaviour
{
    public Animation ani;//声明一个变量控制动画
    public void Go()
    {
        // Plays warning only when callMap.mode is model.trans. Otherwise it does nothing.
        if (callMap.mode == model.trans)
        {
            ani.Play("warning");
        }
    }
}
