using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[AddComponentMenu("GameScripts/ToGame02")]
public class ToGame02 : LoadScene
{
    public void Go()
    {
        ToDO("game_02");
    }
}
