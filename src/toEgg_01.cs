/*
 * A firefly-only tipTrigger that loads the Egg_01 scene with BornPoint.transFlag set to the
 * inspector value pos. enter and exit both require a "firefly"-tagged collider while the firefly
 * is the active character, and they show or hide the tip and set entered.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ToEgg_01 : tipTrigger
{
    /// <summary>
    /// The arrival flag for Egg_01, passed through BornPoint.transFlag so that scene can pick the
    /// spawn point.
    /// </summary>
    public transFlag pos;
    protected override void Trans()
    {

        if (entered)
        {
            // Uses GetKeyDown, so F must be pressed while inside the trigger; holding it from
            // before does not count.
            if (Input.GetKeyDown(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {

                if (Data.currentCharactor == Charactor.firefly)
                {
                    BornPoint.transFlag = pos;

                    Game_UI_logic.control_player_F = -1;
                    SceneManager.LoadScene("Egg_01");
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
        // Same test as enter. If the active character changes while inside, this exit is ignored
        // and the tip stays visible.
        if (other.tag.Equals("firefly") && Data.currentCharactor == Charactor.firefly)
        {
            tip.GetComponent<Renderer>().enabled = false;

            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }

}
