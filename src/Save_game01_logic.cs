/*
 * Copies the current game state into PlayerPrefs when StartEvent runs, so read_game_logic and
 * Read_game01_logic can restore it later. Start records the active scene's name first, so
 * StartEvent depends on Start having already run. Chip and skill booleans are written as 1 or 0,
 * and the counters and timers as ints. The position of the object named girl is stored as three
 * floats.
 */
using UnityEngine;
using UnityEngine.SceneManagement;  // 引用场景管理

public class Save_game01_logic : MonoBehaviour
{
    string load_scene_name;//保存场景名 ok 
    // Start is called before the first frame update
    void Start()
    {
        UnityEngine.SceneManagement.Scene scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
        load_scene_name = scene.name;
    }

    public void StartEvent()
    {//点击后执行
        Debug.Log("save");
        PlayerPrefs.SetString("load_scene_name", load_scene_name);
        PlayerPrefs.SetInt("chip1_get_flag", Game_UI_logic.chip01 ? 1 : 0);
        PlayerPrefs.SetInt("chip2_get_flag", Game_UI_logic.chip02 ? 1 : 0);
        PlayerPrefs.SetInt("chip3_get_flag", Game_UI_logic.chip03 ? 1 : 0);
        PlayerPrefs.SetInt("chip4_get_flag", Game_UI_logic.chip04 ? 1 : 0);
        PlayerPrefs.SetInt("chip5_get_flag", Game_UI_logic.chip05 ? 1 : 0);
        PlayerPrefs.SetInt("point_lizi_cnt", Game_UI_logic.pointlizi_cnt);
        PlayerPrefs.SetInt("skill_firefly_have", Game_UI_logic.skill_firefly_have ? 1 : 0);
        PlayerPrefs.SetInt("skill_map_use", Game_UI_logic.skill_map_use ?1 : 0);
        PlayerPrefs.SetInt("skill_jump_double", Game_UI_logic.skill_jump_double ? 1 : 0);
        PlayerPrefs.SetInt("skill_firefly_talk", Game_UI_logic.skill_firefly_talk ? 1 : 0);
        PlayerPrefs.SetInt("skill_map_fly", Game_UI_logic.skill_map_fly ? 1 : 0);
        PlayerPrefs.SetInt("diff_div", Game_UI_logic.diff_div);
        PlayerPrefs.SetInt("time_save", Game_UI_logic.time_save);
        Debug.Log(Game_UI_logic.time_save);
        // Find returns null when no object named girl is in the scene, so saving needs that object
        // to be present.
        Vector3 v=(GameObject.Find("girl").GetComponent<Transform>().position);
        PlayerPrefs.SetFloat("player_position_x", v.x);
        PlayerPrefs.SetFloat("player_position_y", v.y);
        PlayerPrefs.SetFloat("player_position_z", v.z);
    }
}
