/*
 * Globe.loadName holds the scene that LoadingSence loads. Start shows a random tip and clears
 * player move input. It then waits a random 0.5 to 2.99 seconds before loading Globe.loadName
 * asynchronously. Meanwhile OnGUI steps through the animations textures and stops on the last one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;//解决异步加载问题


public class Globe
{
    public static string loadName;//局面切换全局变量，情况下需要初始化
}
public class LoadingSence : MonoBehaviour
{
    public GameObject tips_text;
    private float fps = 4;
    private float time = 0;//时间
    public Texture2D[] animations;
    private int nowFram = 0;//帧数信号

    private AsyncOperation async;//异步加载
    private int progress = 0;//加载百分比

    void Start()
    {
        //提示
        String[] tips_ = {"Tips：在游戏设置面板里可以存档","Tips：卡BUG了怎么办，脱离卡死即可",
            "Tips：在大师难度里面藏有五大彩蛋关喔","Tips：光粒子不够了怎么办？关卡回溯刷一点",
            "Tips：游戏玩久了怕重新开始东西丢失？存档即可","Tips: 在双人追逐战的时候记得喊上自己的好朋友帮忙哟",
            "Tips：重新开始游戏是不会损失已经收集了的碎片的","Tips：精灵状态下不要离小女孩太远哦，小女孩会害怕的",
            "Tips：游戏具有很多有趣的东西，爱探险的你千万别轻易放弃放弃哦","Tips：游戏里很多能力可以解锁，爱探索的你一定要细心哦",
            "Tips：不知道自己在哪儿？右上角小地图可以看到自己的方位哦","Tips：主角如果有地图传送能力，可以传送到之前自己去过的地方哦",
            "Tips：游戏有三个世界，分别是【地上世界】【地下世界】【神秘世界】","Tips：【神秘世界】只有真正细心的玩家才能抵达",
            "Tips：小女孩靠近光粒子可以吸附光粒子","Tips：精灵可以看见小女孩看不见的一些东西，要活用精灵查看场景内容",
            "Tips：普通的感应之门只有女孩才能打开","Tips：精灵可以打开精灵才可以看见的专属的感应门",
            "Tips：如果看见了红色的门，千万别进去，那是轮回之门","Tips：精灵可以打开精灵才可以看见的专属的感应门",
            "Tips：如果遇到卡死的情况，可以在设置面板里面重新开始",""};
        // The int upper bound is exclusive, so the index can be 0 to 20.
        int random = UnityEngine.Random.Range(0, 21);
        tips_text.GetComponent<Text>().text = (tips_[random]);
        //清空操作名放置bug
        Game_UI_logic.memset_all_move();
        int t = UnityEngine.Random.Range(50, 300);
        // This local hides the time field, which DrawAnimation uses as its frame timer.
        float time = t/100f;
        // fps becomes 4 divided by the delay, so four frames span the wait; for t = 200 the delay
        // is 2 s and fps is 2.
        fps = fps / time;
        Invoke("load_", time);
    }
    private void load_() {
        StartCoroutine(loadScene());//协程加载场景
    }
    IEnumerator loadScene()
    {
        // 进行异步加载
        async = SceneManager.LoadSceneAsync(Globe.loadName);
       
        yield return async;
    }

    void OnGUI()
    {
        DrawAnimation(animations);//scene加载动画

    }

  

    // Update is called once per frame
    void Update()
    {

    }
    void DrawAnimation(Texture2D[] tex)
    {
        time += Time.deltaTime;
        if (time >= 1.0f / fps)
        {
            nowFram++;
            time = 0;
            // Clamping here holds the animation on its last texture instead of indexing past the
            // array.
            if (nowFram >= tex.Length)
            {
                nowFram = tex.Length - 1;
            }
        }
        GUI.DrawTexture(new Rect(200, 200, 300, 450), tex[nowFram]);//draw
    }
}
