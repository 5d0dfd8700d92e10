using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class loading : MonoBehaviour
{
    int nowFram;
    public Text text;
    AsyncOperation async;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(loadscene());
    }

    // Update is called once per frame
    void Update()
    {
        // Space releases the held activation. async is assigned in Start, before the first Update.
        if(Input.GetKey(KeyCode.Space))
        {
            async.allowSceneActivation = true;
        }
    }
    IEnumerator loadscene()//异步运用
    {
        async = SceneManager.LoadSceneAsync("game_01");
        text.text = "已加载" + (int)async.progress + "%";
        text.text = "加载完成,按空格进入下一关!";
        // With activation off, the load stops at progress 0.9 until Space is pressed.
        async.allowSceneActivation = false;
        yield return async;
    }
    
}
