using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
[AddComponentMenu("GameScripts/ToGame01")]
public class ToGame01 : LoadScene
{
    public void Go()
    {
        // Must match both a MapId name and a scene in the build.
        ToDO("game_01");
    }
}
