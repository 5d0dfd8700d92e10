/*
 * A tipTrigger door that only the firefly can use. enter and exit show or hide the tip prompt when
 * a collider tagged "firefly" comes or goes while the firefly is the active character. Trans then
 * sets BornPoint.transFlag to pos and reloads the current scene, so the scene's spawn script can
 * place the player at the point that matches pos.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InductionDoorTrigger : tipTrigger
{
    public transFlag pos;
    /// <summary>
    /// The active scene's name, cached in Start so Trans can reload the same scene.
    /// </summary>
    private string SName;
    private void Start()
    {
        Scene nowScene = SceneManager.GetActiveScene();
        SName = nowScene.name;
    }

    protected override void Trans()
    {
        if (entered)
        {
            if (Input.GetKeyDown(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.firefly)
                {
                    // Must be set before LoadScene, because the spawn scripts read
                    // BornPoint.transFlag in their own Start after the reload.
                    BornPoint.transFlag = pos;
                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    SceneManager.LoadScene(SName);
                }
            }
        }
    }

    protected override void enter(Collider other)
    {
        // Needs both the "firefly" tag and the firefly as the active character. If the player
        // switches character inside the trigger, exit ignores that collider and entered stays as
        // it was.
        if (other.tag.Equals("firefly") && Data.currentCharactor == Charactor.firefly)
        {
            tip.GetComponent<Renderer>().enabled = true;

            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }

    protected override void exit(Collider other)
    {
        if (other.tag.Equals("firefly") && Data.currentCharactor == Charactor.firefly)
        {
            tip.GetComponent<Renderer>().enabled = false;

            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
