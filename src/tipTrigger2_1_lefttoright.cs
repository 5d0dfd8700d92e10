/*
 * A firefly-only tipTrigger that reloads game_2_1 with BornPoint.transFlag set to game2_1_right.
 * It shows the tip when an object tagged "firefly" enters while the firefly is active, and hides
 * it when an object named "firefly" leaves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tipTrigger2_1_lefttoright : tipTrigger
{
    protected override void Trans()
    {
        if (entered)
        {
            // Holding F is enough because GetKey is used. Clearing entered in the branch below
            // stops the door from firing again while the key is held.
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.firefly)
                {
                    // Must be set before LoadScene; the spawn script in the loaded scene reads it
                    // to place the player.
                    BornPoint.transFlag = transFlag.game2_1_right;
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
        // Matches by name with no check on the active character, so the tip also hides when the
        // player switches away from the firefly.
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;

            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
