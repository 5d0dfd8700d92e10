/*
 * Holds game-wide static state with no instances. Android_* button scripts write the control
 * flags, and movement, UI and chip scripts read them. C# statics keep their values across scene
 * loads for as long as the process runs. memset_all_move zeroes the movement inputs and sets
 * control_player_F to -1, the same value Android_enter_F writes on release. Initial marks all five
 * chips as collected and resets the switching budget to 1.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Game_UI_logic
{
    public static int huazhi = 1;//画质

    public static bool game_open_first = false;
    public static bool skill_shadow_have = true;
    public static bool skill_firefly_have = true;
    public static bool skill_map_use = true;
    public static bool skill_jump_double = true;
    public static bool skill_firefly_talk = true;
    public static bool skill_map_fly = true;

    /// <summary>
    /// Holds scene names. game_find_how adds each name only if absent and scores 3 per entry.
    /// </summary>
    public static ArrayList scenes_name = new ArrayList();//通过的地图个数

    public static int diff_div = 1;//游戏难度

    /// <summary>
    /// This value and control_game_maps are flipped by negation, so they must stay ±1. A 0 would
    /// never change.
    /// </summary>
    public static int control_game_ESC = -1;
    public static int control_taiqi = 0;
    public static int control_game_maps = -1;

    public static int control_player_turn = 0;
    public static int control_player_jump = 0;
    public static int control_player_jump2 = 0;
    public static int control_player_jump_audio = 0;
    /// <summary>
    /// -1 means the girl is controlled and 1 means the firefly, as switched by Android_enter_Ctrl.
    /// </summary>
    public static int control_player_status = -1;
    public static int control_player_F = 0;
    public static int control_player_Q = 0;
    public static float control_float_firefly_turn = 0f;
    public static float control_float_firefly_updown = 0f;
    public static int control_firefly_turn = 0;
    public static int control_firefly_updown = 0;
    public static bool chip01 = false;
    public static bool chip02 = false;
    public static bool chip03 = false;
    public static bool chip04 = false;
    public static bool chip05 = false;
    public static int time_save;
    public static bool read_flag = false;
    /// <summary>
    /// Each switch to the firefly spends one unit. At 0, the switch is refused and the tip text
    /// appears.
    /// </summary>
    public static int pointlizi_cnt = 1;

    public static void memset_all_move()
    {
        control_player_turn = 0;
        control_float_firefly_turn = 0;
        control_firefly_turn = 0;
        control_float_firefly_updown = 0;
        control_firefly_updown = 0;
        control_player_F = -1;
        control_player_jump = 0;
    }
    public static void Initial()
    {
        chip01 = true;
        chip02 = true;
        chip03 = true;
        chip04 = true;
        chip05 = true;
        pointlizi_cnt = 1;
    }
}
