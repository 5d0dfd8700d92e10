using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/ToGame3_3")]
public class ToGame3_3 : LoadScene
{
    public void Go()
    {
        // The string is parsed as a MapId, so spelling must match exactly.
        ToDO("game_3_3");
    }
}
