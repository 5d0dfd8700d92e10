/*
 * Firefly-only trigger: enter shows the tip for colliders tagged firefly while the firefly is
 * active. F or control_player_F then records game02to2_2, marks game_02 in callMap.openedMap,
 * opens load_scenes and names game_2_2.
 */
using UnityEngine;
public class tiptrigger02to2_2 : tipTrigger
{
    protected override void Trans()
    {
        if (entered == true)
        {
            //传送
            if (Input.GetKey(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                if (Data.currentCharactor == Charactor.firefly)
                {
                    BornPoint.transFlag = transFlag.game02to2_2;
                    Game_UI_logic.control_player_F = -1;
                    callMap.openedMap[MapId.game_02] = true;
                    UnityEngine.SceneManagement.SceneManager.LoadScene("load_scenes");
                    // Assigned after LoadScene, which only switches scenes on a later frame.
                    Globe.loadName = "game_2_2";
                }
            }
        }
    }

    protected override void enter(Collider other)
    {
        // Logs every collider that enters, whether or not it matches.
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
        // Exit matches by name and ignores the active character.
        if (other.name.Equals("firefly"))
        {
            tip.GetComponent<Renderer>().enabled = false;
            tip.GetComponent<Animator>().enabled = false;
            entered = false;
        }
    }
}
