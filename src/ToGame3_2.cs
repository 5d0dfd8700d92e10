using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/ToGame3_2")]
public class ToGame3_2 : LoadScene
{
    public void Go()
    {
        ToDO("game_3_2");
    }
}
