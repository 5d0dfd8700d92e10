/*
 * Runs a one-time purchase at an NPC. When the girl enters, it shows npctip before the purchase or
 * npctip2 after it, and leaving hides all three tips. Pressing F inside spends 10 of
 * Game_UI_logic.pointlizi_cnt. With too few points, npctip3 appears instead.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class NPC_trigger : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject npctip;
    public GameObject npctip2;
    public GameObject npctip3;
    /// <summary>
    /// Only ever set to true in this class, so after one purchase every later press does nothing
    /// and every later visit shows npctip2.
    /// </summary>
    bool bought=false;
    public void Start()
    {
        
        // Only npctip is hidden at start; npctip2 and npctip3 keep their scene state until the
        // girl first leaves.
        npctip.SetActive(false);
    }
    //经过NPC附近的时候开启提示信息
    void OnTriggerEnter(Collider other)
    {
        if (other.name== "girl" && !bought)
        {
            npctip.SetActive(true);
        }
        if (other.name == "girl" && bought)
        {
            npctip2.SetActive(true);
        }

    }
    //离开NPC附近就关闭提示信息
    void OnTriggerExit(Collider other)
    {
        if (other.name == "girl")
        {
            npctip.SetActive(false);
            npctip2.SetActive(false);
            npctip3.SetActive(false);
        }

    }
    //在NPC附近按F消耗游戏币购买
    void OnTriggerStay(Collider other)
    {

        if (other.name == "girl")
        {
            if (Input.GetKeyDown(KeyCode.F)|| Game_UI_logic.control_player_F == 1)
            {
                    
                if (!bought)
                {
                    // Needs at least 10 points for a price of 10.
                    if (Game_UI_logic.pointlizi_cnt >= 10)
                    {
                        bought = true;
                        Game_UI_logic.pointlizi_cnt -= 10;
                        npctip2.SetActive(true);
                        npctip.SetActive(false);
                    }
                    else
                    {
                        npctip2.SetActive(false);
                        npctip.SetActive(false);
                        npctip3.SetActive(true);
                    }
                    
                    // This runs on both the success and failure branches and consumes the
                    // on-screen F press so it is not read again next frame. Once bought is true,
                    // the flag is left untouched.
                    Game_UI_logic.control_player_F = -1;
                }
            }
        }
    }
}
