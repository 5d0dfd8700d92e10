using UnityEngine;
using UnityEngine.SceneManagement;  // 引用场景管理


public class anykey_return_start : MonoBehaviour
{
  
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // anyKey also counts mouse buttons, so a click returns to help too.
        if (Input.anyKey)
        {
            SceneManager.LoadScene("help");
        }
    }
}
