using UnityEngine;

using UnityEngine.UI;

using UnityEngine.SceneManagement;  // 引用场景管理
public class huazhi_load_text : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Only 2 shows low; any other value, including the default 0, shows high.
        if (Game_UI_logic.huazhi == 2)
        {

            this.gameObject.GetComponent<Text>().text= "画质 ：低";
            
        }
        else {
            this.gameObject.GetComponent<Text>().text = "画质 ：高";
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
