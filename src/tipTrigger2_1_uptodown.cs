/*
 * A firefly-only tipTrigger that reloads game_2_1 with BornPoint.transFlag set to game2_1_down. It
 * shows the tip while a "firefly"-tagged collider is inside and the firefly is active, and hides
 * it when an object named "firefly" leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tipTrigger2_1_uptodown : tipTrigger
{
    protected override void Trans()
    {
        if (entered)
        {
            // A held F works here since GetKey is used. The entered reset below stops repeated
            // loads.
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.firefly)
                {
                    // The spawn logic of the loaded game_2_1 scene reads this in its Start, so it
                    // is written before LoadScene.
                    BornPoint.transFlag = transFlag.game2_1_down;
                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    SceneManager.LoadScene("game_2_1");
                }
            }
        }
    }
    protected override void enter(Collider other)
    {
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
        // Matches the exit by name only, so switching to another character does not block hiding
        // the tip.
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;

            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
