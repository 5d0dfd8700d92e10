/*
 * A firefly-only tipTrigger that reloads game_2_1 with BornPoint.transFlag set to game2_1_up.
 * enter needs the "firefly" tag and the firefly as the active character. exit matches on the
 * object name "firefly". Both log the collider's name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tipTrigger2_1_downtoup : tipTrigger
{
    protected override void Trans()
    {

        if (entered)
        {
            // Uses GetKey, so holding F counts, not just pressing it. It still fires only once
            // because entered is cleared below.
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.firefly)
                {
                    // Set before loading so the spawn logic of game_2_1 can read it in its Start.
                    BornPoint.transFlag = transFlag.game2_1_up;

                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    SceneManager.LoadScene("game_2_1");
                }
            }
        }
    }

    protected override void enter(Collider other)
    {
        Debug.Log(other.name);
        if (other.tag.Equals("firefly") && Data.currentCharactor == Charactor.firefly)
        {
            tip.GetComponent<Renderer>().enabled = true;

            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }

    protected override void exit(Collider other)
    {
        Debug.Log(other.name);
        // Hides the tip for any collider named "firefly", whatever character is active. This
        // differs from enter, which checks the tag and the active character.
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;

            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
