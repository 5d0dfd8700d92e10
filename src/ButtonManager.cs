/*
 * Runs the in-game pause menu and saves progress. Escape, or a value of 1 in
 * Game_UI_logic.control_game_ESC, switches between onPause and onResume in Update; flag records
 * whether the menu is open. onSave writes the scene name, chip and skill flags, counters and the
 * "girl" object's position to PlayerPrefs, then resumes the game and shows the save confirmation.
 * The other handlers reload the scene, return to the "start" scene, or show and hide the options
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class ButtonManager : MonoBehaviour
{

   
    public string load_scene_name;

    public GameObject inGameMenu;
    public GameObject inMenuOption;
    public GameObject save_success;

    /// <summary>
    /// True while the pause menu is open; Update reads it to choose between pausing and resuming.
    /// </summary>
    public bool flag = false;

    public void onPause()
    {
        flag = true;
        // A time scale of 0 stops time-scaled movement and physics until onResume, onSave,
        // onRestart or onExit sets it back to 1.
        Time.timeScale = 0;
        inGameMenu.SetActive(flag);
    }

    public void onSave()
    {
        //存储场景名称
        Scene nowScene = SceneManager.GetActiveScene();
        load_scene_name = nowScene.name;
        PlayerPrefs.SetString("load_scene_name", load_scene_name);

        //存储芯片的获得情况
        PlayerPrefs.SetInt("chip1_get_flag", Game_UI_logic.chip01 ? 1 : 0);
        PlayerPrefs.SetInt("chip2_get_flag", Game_UI_logic.chip02 ? 1 : 0);
        PlayerPrefs.SetInt("chip3_get_flag", Game_UI_logic.chip03 ? 1 : 0);
        PlayerPrefs.SetInt("chip4_get_flag", Game_UI_logic.chip04 ? 1 : 0);
        PlayerPrefs.SetInt("chip5_get_flag", Game_UI_logic.chip05 ? 1 : 0);

        //存储图鉴数量
        PlayerPrefs.SetInt("point_lizi_cnt", Game_UI_logic.pointlizi_cnt);

        //存储玩家位置
        Vector3 player_pos = GameObject.Find("girl").GetComponent<Transform>().position;
        PlayerPrefs.SetFloat("player_position_x", player_pos.x);
        PlayerPrefs.SetFloat("player_position_y", player_pos.y);
        PlayerPrefs.SetFloat("player_position_z", player_pos.z);
        Debug.Log(player_pos);

        PlayerPrefs.SetInt("skill_firefly_have", Game_UI_logic.skill_firefly_have ? 1 : 0);
        PlayerPrefs.SetInt("skill_map_use", Game_UI_logic.skill_map_use ? 1 : 0);
        PlayerPrefs.SetInt("skill_jump_double", Game_UI_logic.skill_jump_double ? 1 : 0);
        PlayerPrefs.SetInt("skill_firefly_talk", Game_UI_logic.skill_firefly_talk ? 1 : 0);
        PlayerPrefs.SetInt("skill_map_fly", Game_UI_logic.skill_map_fly ? 1 : 0);

        PlayerPrefs.SetInt("diff_div", Game_UI_logic.diff_div);
        PlayerPrefs.SetInt("time_save", Game_UI_logic.time_save);

        // Saving also closes the menu and unpauses, the same steps as onResume.
        flag = false;
        Time.timeScale = 1;
        inGameMenu.SetActive(flag);
        save_success.SetActive(true);
    }
    public void onResume()
    {
        flag = false;
        Time.timeScale = 1;
        inGameMenu.SetActive(flag);
    }

    public void onRestart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);//重新加载当前这个场景
        // Time.timeScale is global and survives the scene load, so it must be reset here or the
        // reloaded scene would stay frozen.
        Time.timeScale = 1;//时间缩放倍数为1
    }

    public void onOption()
    {
        inMenuOption.SetActive(true);
    }

    public void onExit()
    {
        SceneManager.LoadScene("start");
        Time.timeScale = 1;
    }
    public void onBack()
    {
        inMenuOption.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape)|| Game_UI_logic.control_game_ESC == 1)
        {
            if(!flag)
            {
                onPause();
            }
            else
            {
                onResume();
            }
            // Sets the external request back to -1 so a single request toggles the menu only once.
            // This runs even when the toggle came from the Escape key.
            Game_UI_logic.control_game_ESC = -1;
        }
    }
}
