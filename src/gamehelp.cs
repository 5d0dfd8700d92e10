/*
 * The public help method loads the help scene, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  // 引用场景管理

public class gamehelp : MonoBehaviour
{
    public void help() {
        SceneManager.LoadScene("help");
    }
}
