/*
 * Difficulty menu. Each choose_diff method writes one preset into the shared static skill flags,
 * particle count and diff_div, shows the matching description object and dims the other two
 * buttons to half alpha. Start applies difficulty 1, so a preset exists before any click.
 * startgame reads Game_UI_logic.diff_div to choose the first scene and opens load_scenes with that
 * name in Globe.loadName.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class diff_choose : MonoBehaviour
{
    private int diff_div= 1;
    public GameObject g1;
    public GameObject g2;
    public GameObject g3;
    public GameObject g1te;
    public GameObject g2te;
    public GameObject g3te;
    /// <summary>
    /// Full alpha marks the selected button; co1, at 0.5 alpha, marks the other two.
    /// </summary>
    private Color start = new Color(1, 1, 1, 1);
    private Color co1 = new Color(1, 1, 1, 0.5f);
    public void startgame()
    {
        
        // A value other than 1, 2 or 3 leaves Globe.loadName as it was before the load.
        if (Game_UI_logic.diff_div == 1)
        {
            Globe.loadName = "game_01";
        }
        if (Game_UI_logic.diff_div == 2)
        {
            Globe.loadName = "game_-2-1";
        }
        if (Game_UI_logic.diff_div == 3)
        {
            Globe.loadName = "game_-3-1";
        }
        SceneManager.LoadScene("load_scenes");
    }
    void Start()
    {
        choose_diff1();
    }
    
  

    public void choose_diff1()
    {
        // Easiest preset: 10 particles, and every skill flag true, including the double jump in
        // NewGirlControl.
        Game_UI_logic.pointlizi_cnt = 10;
        Game_UI_logic.skill_firefly_talk = true;
        Game_UI_logic.skill_jump_double = true;
        Game_UI_logic.skill_map_fly = true;
        Game_UI_logic.skill_map_use = true;
        Game_UI_logic.skill_firefly_have = true;
        Game_UI_logic.skill_shadow_have = true;
        Game_UI_logic.diff_div = 1;
        NewGirlControl.canJumpTwice = true;
        g1te.SetActive(true);
        g2te.SetActive(false);
        g3te.SetActive(false);
        g1.GetComponent<Image>().color = start;
        g2.GetComponent<Image>().color = co1;
        g3.GetComponent<Image>().color = co1;
    }
    public void choose_diff2()
    {
        // Middle preset: 5 particles. It keeps map use and firefly but turns off talk, double
        // jump, map fly and shadow.
        Game_UI_logic.pointlizi_cnt = 5;
        Game_UI_logic.skill_firefly_talk = false;
        Game_UI_logic.skill_jump_double = false;
        Game_UI_logic.skill_map_fly = false;
        Game_UI_logic.skill_map_use = true;
        Game_UI_logic.skill_firefly_have = true;
        Game_UI_logic.skill_shadow_have = false;
        Game_UI_logic.diff_div = 2;
        NewGirlControl.canJumpTwice = false;
        g1te.SetActive(false);
        g2te.SetActive(true);
        g3te.SetActive(false);
        g1.GetComponent<Image>().color = co1;
        g2.GetComponent<Image>().color = start;
        g3.GetComponent<Image>().color = co1;
    }
    public void choose_diff3()
    {
        // Hardest preset: no particles and every skill off. With the count at 0 and firefly off,
        // Find_ui_Ctrl keeps the firefly button disabled.
        Game_UI_logic.pointlizi_cnt = 0;
        Game_UI_logic.skill_firefly_talk = false;
        Game_UI_logic.skill_jump_double = false;
        Game_UI_logic.skill_map_fly = false;
        Game_UI_logic.skill_map_use = false;
        Game_UI_logic.skill_firefly_have = false;
        Game_UI_logic.skill_shadow_have = false;
        Game_UI_logic.diff_div = 3;
        Debug.Log(Game_UI_logic.skill_jump_double);
        NewGirlControl.canJumpTwice = false;
        g1te.SetActive(false);
        g2te.SetActive(false);
        g3te.SetActive(true);
        g1.GetComponent<Image>().color = co1;
        g2.GetComponent<Image>().color = co1;
        g3.GetComponent<Image>().color = start;
    }
    void Update()
    {
    }
}
