using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/loadScene")]
public class LoadScene : MonoBehaviour
{
    public Text warningText;//显示警告的文本
    public Transform maps;//地图UI的父物体
    private bool warned = false;//判断是否警告
    private float time = 0;
    protected void ToDO(string sceneName)//跳转游戏场景
    {
        if (callMap.openedMap//判断是否
            [(MapId)System.Enum.Parse(typeof(MapId), sceneName)])
        {
            if (callMap.mode == model.trans)
            {
                SceneManager.LoadScene(sceneName);
                // LoadScene finishes on the next frame, so this flag is already set when
                // callMap.Awake runs in the new scene.
                callMap.isNewscene = true;
            }
            else
                showMapDetail(sceneName);
        }
        else
            warningText.text = "未开启" + sceneName;
    }
    private void showMapDetail(string sceneName)
    {
        // mapName must be set before activation, because ShowMapDetails reads it in OnEnable.
        maps.GetComponent<ShowMapDetails>().mapName
            = sceneName;
        maps.gameObject.SetActive(true);
        warningText.text = "";
    }
}
