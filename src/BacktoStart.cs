/*
 * Loads the scene named "Start" when StartEvent is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
[AddComponentMenu("GameScripts/BacktoStart")]
public class BacktoStart : MonoBehaviour
{
    public void StartEvent()
    {
        SceneManager.LoadScene("Start");
    }
}
