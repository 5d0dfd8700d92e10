using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/ToGame2_1")]
public class ToGame2_1 : LoadScene
{
    public void Go()
    {
        // The string is parsed as a MapId, so spelling must match exactly.
        ToDO("game_2_1");
    }
}
