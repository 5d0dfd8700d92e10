/*
 * Plays the "warning" clip, but only while in transfer mode.
 */
using UnityEngine;
[AddComponentMenu("GameScripts/playAninamtion")]
public class playAninamtion : MonoBehaviour
{
    public Animation ani;
    public void Go()
    {
        if (callMap.mode == model.trans)
            ani.Play("warning");
    }

}
