/*
 * Loads the help scene whenever StartEvent is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class jump_help : MonoBehaviour
{
    public void StartEvent()
    {
        SceneManager.LoadScene("help");
    }
}
