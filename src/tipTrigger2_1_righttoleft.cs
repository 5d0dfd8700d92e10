/*
 * A firefly-only tipTrigger that reloads game_2_1 with BornPoint.transFlag set to game2_1_left.
 * enter shows the tip for a "firefly"-tagged collider while the firefly is active. exit hides it
 * for any object named "firefly".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tipTrigger2_1_righttoleft : tipTrigger
{
    protected override void Trans()
    {
        if (entered)
        {
            // GetKey counts a held F. Setting entered to false in the branch below limits the door
            // to one load per entry.
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.firefly)
                {
                    // Written before the load so that game_2_1 knows which side the player arrives
                    // from.
                    BornPoint.transFlag = transFlag.game2_1_left;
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
        // Checks the name only, not the tag or the active character, unlike enter above.
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;

            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
