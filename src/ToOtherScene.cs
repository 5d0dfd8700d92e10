using UnityEngine;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/ToOtherScene")]
public class ToOtherScene : LoadScene
{
    public string SceneName;//场景名字 
    public void Go()
    {
        ToDO(SceneName);
    }
}
