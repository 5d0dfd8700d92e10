using UnityEngine;
using UnityEngine.SceneManagement;  // 引用场景管理
using UnityEngine.UI;// 引用UI

public class gamehelp2: MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(delegate ()
        {
            // Scene must be in the build settings or loading fails.
            SceneManager.LoadScene("Developer_list");
        });
    }
}
