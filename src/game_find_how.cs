/*
 * Computes a completion percentage once at Start and writes it into this object's Text. It marks
 * the current difficulty as played and records the active scene name if new. Each distinct scene
 * scores 3, each chip 2, each played difficulty 5, each bad ending 5 and the good ending 22. No
 * upper bound is applied.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class game_find_how : MonoBehaviour
{
    private int cnt=0;//通关度
    Text t1;
    private int  ind;
    private string scenes_name;
    // Start is called before the first frame update
    void Start()
    {
        
        if (Game_UI_logic.diff_div == 1)
        {
            Played_thing.diff_div_min = 1;
        }
        if (Game_UI_logic.diff_div == 2)
        {
            Played_thing.diff_div_mid = 1;
        }
        if (Game_UI_logic.diff_div == 3)
        {
            Played_thing.diff_div_hard = 1;
        }
        Scene s = SceneManager.GetActiveScene();
        // IndexOf returns -1 when the name is absent, so revisiting a scene does not raise the
        // count.
        ind = Game_UI_logic.scenes_name.IndexOf(s.name);
        if (ind == -1)
        Game_UI_logic.scenes_name.Add(s.name);
        int c1;
        if (Game_UI_logic.chip01)
            c1 = 1;
        else
            c1 = 0;
        int c2;
        if (Game_UI_logic.chip02)
            c2 = 1;
        else
            c2 = 0;
        int c3;
        if (Game_UI_logic.chip03)
            c3 = 1;
        else
            c3 = 0;
        int c4;
        if (Game_UI_logic.chip04)
            c4 = 1;
        else
            c4 = 0;
        int c5;
        if (Game_UI_logic.chip05)
            c5 = 1;
        else
            c5 = 0;
        int g;
        g = 5*Played_thing.bedend1_played+5*Played_thing.bedend2_played+22*Played_thing.goodend_played;
        int sumofchip = c1 + c2 + c3 + c4 + c5;
      
        int diffdiv_cnt = Played_thing.diff_div_hard + Played_thing.diff_div_mid + Played_thing.diff_div_min;
        // For example, 4 scenes, 3 chips, one difficulty and one bad ending give 12 + 6 + 5 + 5 =
        // 28%.
        cnt = Game_UI_logic.scenes_name.Count*3+sumofchip*2+diffdiv_cnt*5+g;
        gameObject.GetComponent<Text>().text = "游戏完成度:" + cnt + "%";
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
