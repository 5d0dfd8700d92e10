/*
 * A door only the gm character can use. The tip shows when a collider tagged firefly enters while
 * gm is current, and F, held or tapped, then consumes the tap, clears entered and hands
 * game03_1_inductiondoor to SameSceneTrans.trans.
 */
using UnityEngine;

public class inductiondoor_3_1_1 : tipTrigger
{
    protected override void Trans()
    {

        if (entered)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.gm)
                {
                    Game_UI_logic.control_player_F = -1;
                    entered = false;
                    SameSceneTrans.trans("game03_1_inductiondoor");
                }
            }
        }
    }

    protected override void enter(Collider other)
    {
       
        // This replaces the base entry check, so only a firefly-tagged collider arms the door, and
        // only while gm is current.
        if (other.tag.Equals("firefly") && Data.currentCharactor == Charactor.gm)
        {
            tip.GetComponent<Renderer>().enabled = true;
            tip.GetComponent<Animator>().enabled = true;
            entered = true;
        }
    }
    protected override void exit(Collider other)
    {

        // Exit matches on the name firefly rather than the tag, and also requires gm to still be
        // current.
        if (other.name.Equals("firefly") && Data.currentCharactor == Charactor.gm)
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
