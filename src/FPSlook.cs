/*
 * Counts frames over windows at least fpsMeasuringDelta seconds long and draws the average with
 * immediate-mode GUI. When the rate is in (1, 40], a warning label replaces the normal one.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSlook : MonoBehaviour
{
    private float timePassed;
    /// <summary>
    /// Starts at 60, so a normal label shows until the first window completes.
    /// </summary>
    private float m_FPS = 60;
    private int m_FrameCount;
    public float fpsMeasuringDelta = 2.0f;

    // Start is called before the first frame update
    void Start()
    {
        timePassed = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        m_FrameCount=m_FrameCount+1;
        timePassed =timePassed+ Time.deltaTime;

        if (timePassed > fpsMeasuringDelta)
        {
            // For example, 250 frames over 2.05 s gives about 121.9. Both counters then reset so
            // the next window starts fresh.
            m_FPS = m_FrameCount / timePassed;

            timePassed = 0.0f;
            m_FrameCount = 0;
        }

    }

    private void OnGUI() {
        // A new style is built on every OnGUI call, which can run several times per frame.
        GUIStyle style = new GUIStyle();
        style.normal.background = null;    //设置背景填充   

        style.normal.textColor = new Color(0.0f, 0.9f, 0.9f);   //设置字体颜色
        style.fontSize = 30;       //字体大小
        if (m_FPS > 1 && m_FPS <= 40)
        {
            GUI.Label(new Rect(Screen.width / 2 -340, 0, 200, 200), "FPS: " + (int)m_FPS + " FPS过低,建议到主界面切换为低画质......", style);
            return;
        }
        GUI.Label(new Rect(Screen.width / 2 -40, 0, 40, 40), "萤火活跃值" + (int)m_FPS, style);
    }

}
