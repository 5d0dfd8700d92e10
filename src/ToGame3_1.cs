using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/ToGame3_1")]
public class ToGame3_1 : LoadScene
{
    public void Go()
    {
        // Must match both a MapId name and a scene in the build.
        ToDO("game_3_1");
    }
}
