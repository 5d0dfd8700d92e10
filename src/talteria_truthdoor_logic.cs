/*
 * The final door that decides the ending. keepflag is 1 while a Player-tagged collider is inside
 * the trigger. An F press, or a pending F request, then checks the five Game_UI_logic chips. With
 * all five, it stores the good-ending name in Globe.loadName; otherwise it stores the bad-ending
 * name and sets from4_1. In both cases it then loads the "load_scenes" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class talteria_truthdoor_logic : MonoBehaviour
{
    public string good_endint_scense_name = "goodEnding";//进入名为 name 的场景
    public string bad_ending_scense_name = "badEnding";
    private int keepflag;
    /// <summary>
    /// A static flag that stays across scene loads; autoMove2 reads it in Start to hide the
    /// firefly.
    /// </summary>
    public static bool from4_1 = false;
    private void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            // A simple inside or outside state. It is not counted, so when one Player collider
            // leaves, it reads 0 even if another is still inside.
            keepflag = 1;
        }
    }
    private void OnTriggerExit(Collider coll)
    {
        if (coll.gameObject.tag == "Player")
        {
            keepflag = 0;
        }
    }
    private void Update()
    {


        if (keepflag == 1)
        {
            if (Input.GetKeyDown(KeyCode.F) || Game_UI_logic.control_player_F == 1)
            {
                Game_UI_logic.control_player_F = -1;

                if (Game_UI_logic.chip01 && Game_UI_logic.chip02 && Game_UI_logic.chip03 && Game_UI_logic.chip04 && Game_UI_logic.chip05)
                {
                    SceneManager.LoadScene(good_endint_scense_name);//进入名为 name 的场景
                    Globe.loadName = good_endint_scense_name;
                    SceneManager.LoadScene("load_scenes");
                }
                else
                {
                    // Set before the bad-ending load so the next scene can tell the player arrived
                    // here without every chip.
                    from4_1 = true;
                    Globe.loadName = bad_ending_scense_name;
                    SceneManager.LoadScene("load_scenes");
                }

            }
        }

    }
}
