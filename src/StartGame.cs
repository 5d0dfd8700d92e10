/*
 * Go replaces the current scene with the diff_choose scene.
 */
using UnityEngine;

[AddComponentMenu("GameScripts/StartGame")]
public class StartGame : MonoBehaviour
{
    public void Go()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("diff_choose");
    }
}
