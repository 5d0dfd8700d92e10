/*
 * Hands control from the CG video back to the game UI. While the video plays, g1 is shown. Once
 * the video has played and stopped, or gamestart.bofang is 1, g1 is hidden, the player is disabled
 * and the canvas is enabled again.
 */
using UnityEngine;
using UnityEngine.Video;
[AddComponentMenu("GameScripts/CGController")]
//作用：判断CG状态，并根据不同状态做出相应反应,在过关动画结束时消失,CG进入后再次出现
public class CGController : MonoBehaviour
{ 
    public VideoPlayer CGPlayer;
    public Transform canvas;
    public GameObject g1;

    private bool played = false;//CG是否有过播放

    void Update()
    {
        if (CGPlayer.isPlaying)//判断CG是否正在播放
        {
            played = true;
            g1.SetActive(true);
        }
        // The played flag stops the hand-off from running on frames before the video has started.
        if ((!CGPlayer.isPlaying && played)||gamestart.bofang==1)//当当前未在播放且有过播放时,禁用此组件，归还游戏的UI
        {
            g1.SetActive(false);
            CGPlayer.enabled = false;
            canvas.gameObject.SetActive(true);
        }
    }
}
