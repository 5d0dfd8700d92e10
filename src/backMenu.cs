/*
 * Loads the scene named "start" when tomenu is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class backMenu : MonoBehaviour
{

    public void tomenu()
    {

        SceneManager.LoadScene("start");
    }


}
