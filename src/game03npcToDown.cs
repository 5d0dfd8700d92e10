/*
 * Firefly-only variant of tipTrigger: enter accepts colliders tagged firefly while the firefly is
 * active. F or control_player_F then teleports to game3_2DownInductiondoor in this scene, and
 * SameSceneTrans moves the girl there too, with the firefly at its offset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class game03npcToDown : tipTrigger
{ 
    protected override void Trans()
    {
        if (entered == true)
        {
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.firefly)
                {
                    Game_UI_logic.control_player_F = -1;
                    SameSceneTrans.trans("game3_2DownInductiondoor");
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
        // Exit matches by name rather than tag and ignores the active character, so the tip hides
        // whenever the object named firefly leaves.
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
   
}
