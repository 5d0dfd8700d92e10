/*
 * Static 0/1 flags for played difficulties and reached endings, which game_find_how weighs into
 * its completion percentage.
 */
using UnityEngine;

public class Played_thing 
{
    //记录游戏到底通关了没
    public static int diff_div_mid;
    public static int diff_div_hard;
    public static int diff_div_min;
    public static int bedend1_played;
    public static int bedend2_played;
    public static int goodend_played;
}
