/// <summary>
/// The levels on the map, in the order of callMap's map buttons: callMap.Awake casts each
/// button's list index to MapId.
/// </summary>
public enum MapId
{
    game_01,
    game_02,
    game_2_1,
    game_2_2,
    game_3_1,
    game_3_2,
    game_3_3,
    game_4_1,
    game_1,
    game_2,
    game_3,
    Egg01,
    Egg02,
    Egg03,
    Egg04,
    Egg05
}
