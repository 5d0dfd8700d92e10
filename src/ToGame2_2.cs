using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/ToGame2_2")]
public class ToGame2_2 : LoadScene
{
    public void Go()
    {
        // In map mode this shows the details panel instead of loading.
        ToDO("game_2_2");
    }
}
