/*
 * The public help method loads scene game_5_1, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  // 引用场景管理

public class good_load_scene : MonoBehaviour
{
    public void help()
    {
        SceneManager.LoadScene("game_5_1");
    }
}
