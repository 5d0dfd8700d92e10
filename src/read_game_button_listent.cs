/*
 * Restores a saved game in two steps. read_game_logic.StartEvent puts the saved scene name, or
 * game_01 when none was saved, into Globe.loadName, sets read_flag and opens the load_scenes
 * loading scene. Once the saved scene starts, Read_game01_logic copies the chips, counters, skills
 * and diff_div from PlayerPrefs into Game_UI_logic and moves its own object to the saved position.
 * read_game_logic also switches Game_UI_logic.huazhi between 2 and 1 and updates the label text to
 * match.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  // 引用场景管理
using UnityEngine.UI;// 引用UI

public class read_game_logic : MonoBehaviour
{
    public GameObject g1;
    string load_scene_name;
    private bool chlik = false;
    public void StartEvent()//异步资源加载
    {
       
        // A missing key reads back as an empty string, so the first load falls back to game_01 and
        // stores that name.
        if (PlayerPrefs.GetString("load_scene_name") == "")
        {
            Debug.Log("存档不存在");
            PlayerPrefs.SetString("load_scene_name", "game_01");
        }
        Globe.loadName = PlayerPrefs.GetString("load_scene_name");
        Game_UI_logic.read_flag = true;
        SceneManager.LoadScene("load_scenes");
    }

    public void change_huazhi()
    {//画质按钮改变文字显示
        // chlik starts false on each new instance, so the first click always sets 2, whatever
        // huazhi held before.
        if (!chlik)
        {
            this.g1.GetComponent<Text>().text= "画质 ：低";
            Game_UI_logic.huazhi = 2;
            chlik = true;
        }
        else if(chlik)
        {
            this.g1.GetComponent<Text>().text = "画质 ：高";
            Game_UI_logic.huazhi = 1;
            chlik = false;
           
        }

    }

    
}
public class Read_game01_logic : MonoBehaviour
{
    float player_position_x;
    float player_position_y;
    float player_position_z;
    int point_lizi_cnt;
    bool chip1_get_flag;
    bool chip2_get_flag;
    bool chip3_get_flag;
    bool chip4_get_flag;
    bool chip5_get_flag;
    // Start is called before the first frame update
    void Start()
    {
        // Without read_flag set, as StartEvent sets it, none of the saved values are applied.
        if (Game_UI_logic.read_flag)
        {
            // The flags were saved as 1 or 0, so any positive value restores true.
            Game_UI_logic.chip01 = PlayerPrefs.GetInt("chip1_get_flag") > 0 ? true : false;
            Game_UI_logic.chip02 = PlayerPrefs.GetInt("chip2_get_flag") > 0 ? true : false;
            Game_UI_logic.chip03 = PlayerPrefs.GetInt("chip3_get_flag") > 0 ? true : false;
            Game_UI_logic.chip04 = PlayerPrefs.GetInt("chip4_get_flag") > 0 ? true : false;
            Game_UI_logic.chip05 = PlayerPrefs.GetInt("chip5_get_flag") > 0 ? true : false;
            Game_UI_logic.pointlizi_cnt = PlayerPrefs.GetInt("point_lizi_cnt");
            player_position_x = PlayerPrefs.GetFloat("player_position_x");
            player_position_y = PlayerPrefs.GetFloat("player_position_y");
            player_position_z = PlayerPrefs.GetFloat("player_position_z");
            Game_UI_logic.time_save = PlayerPrefs.GetInt("time_save");
            Game_UI_logic.skill_firefly_have = PlayerPrefs.GetInt("skill_firefly_have")>0?true:false;
            Game_UI_logic.skill_map_use = PlayerPrefs.GetInt("skill_map_use") > 0 ? true : false;
            Game_UI_logic.skill_jump_double = PlayerPrefs.GetInt("skill_jump_double") > 0 ? true : false;
            Game_UI_logic.skill_firefly_talk = PlayerPrefs.GetInt("skill_firefly_talk") > 0 ? true : false;
            Game_UI_logic.skill_map_fly = PlayerPrefs.GetInt("skill_map_fly") > 0 ? true : false;
            Game_UI_logic.diff_div = PlayerPrefs.GetInt("diff_div");
            Vector3 tmp = new Vector3(player_position_x, player_position_y, player_position_z);
            transform.position = tmp;
            
            // Clearing the flag stops later scene starts from reapplying the save over newer
            // progress.
            Game_UI_logic.read_flag = false;
        }


    }
    // Update is called once per frame
    void Update()
    {
    }
}
