using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/ToGame4_1")]
public class ToGame4_1 : LoadScene
{
    public void Go()
    {
        // In map mode this shows the details panel instead of loading.
        ToDO("game_4_1");
    }
}
