/*
 * Keeps the map state shared across scenes: the unlock table, the current mode and the
 * scene-change flag, which LoadScene and UnlockMap also use. Each instance runs the map panel.
 * Awake closes the map after a transfer and labels each button with its name, or "? ? ?" if
 * locked. Update toggles the map with the M key, or through Game_UI_logic.control_game_maps for
 * touch input, and hides the on-screen controls while the map is open that way.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
[AddComponentMenu("GameScripts/callMap")]
public class callMap : MonoBehaviour
{
    public static model mode = model.trans;
    //指示当前模式为传送模式或地图模式
    public static bool isNewscene = false;//判断是否为新的场景
    public static bool haveMap = true;//判断是否有地图
    /// <summary>
    /// Static, so unlocks last across scene loads. Only game_01 starts unlocked. Lookups by an
    /// absent MapId throw.
    /// </summary>
    public static Dictionary<MapId, bool> openedMap = new Dictionary<MapId, bool>()
    {
        {MapId.game_01,true },
        {MapId.game_02,false },
        {MapId.game_2_1,false },
        {MapId.game_2_2,false },
        {MapId.game_3_1,false },
        {MapId.game_3_2,false },
        {MapId.game_3_3,false },
        {MapId.game_4_1,false },
        {MapId.game_1,false },
        {MapId.game_2,false },
        {MapId.game_3,false },
        {MapId.Egg01,false },
        {MapId.Egg02,false },
        {MapId.Egg03,false },
        {MapId.Egg04,false },
        {MapId.Egg05,false }
    };

    public Text warnText;//警示文本
    public Transform map_transform;//地图
    public List<Animator> mapAnimators;//按钮动画集合
    public List<Text> texts;//文本列表
    RawImage img;//地图图片
    public Transform girl;//女孩
    public Transform AndroidUI;//安卓端UI
    float speed = 1.5f;//移动速度
    /// <summary>
    /// Records the keyboard toggle only. flag_map records the touch toggle separately, so the two
    /// states can differ.
    /// </summary>
    bool opended = false;
    /// <summary>
    /// Keys are button object names, and each maps to the label shown once that map is unlocked.
    /// </summary>
    Dictionary<string, string> mapName = new Dictionary<string, string>()
    {
        { "game_01Btn","教学关"},
        { "game_02Btn","关卡1" },
        { "game_2_1Btn","关卡2-1" },
        { "game_2_2Btn","关卡2-2" },
        { "game_3_1Btn","关卡3-1" },
        { "game_3_2Btn","关卡3-2" },
        { "game_3_3Btn","关卡3-3" },
        { "game_4_1Btn","关卡4-1" },
        { "game_-1Btn","加演世界-1" },
        { "game_-2Btn","加演世界-2" },
        { "game_-3Btn","加演世界-3" },
        { "Egg01Btn","神秘世界-1" },
        { "Egg02Btn","神秘世界-2" },
        { "Egg03Btn","神秘世界-3" },
        { "Egg04Btn","神秘世界-4" },
        { "Egg05Btn","神秘世界-5" }
    };//地图-名转换

    private bool flag_map = false;   // 手机端 地图 开关

    private void Awake()
    {
        img = map_transform.GetComponent<RawImage>();


        if (isNewscene)//如果是切换场景，把刚打开的界面关掉
        {
            CloseMap();
            opended = false;
            isNewscene = false;
        }
        for (int i = 0; i < mapAnimators.Count; i++)
        {
            // The i-th animator is paired with the MapId whose value is i, so list order must
            // follow MapId order. An unlocked button whose name is missing from mapName throws.
            mapAnimators[i].GetComponentInChildren<Text>().text = openedMap[(MapId)i] ?
                mapName[mapAnimators[i].gameObject.name] : "? ? ?";
        }
    }

    private void Update()
    {
        if (girl == null)
        {
            // Searched each frame while unset, for example until a spawner creates the character.
            // An object tagged Player must exist by then.
            girl = GameObject.FindGameObjectWithTag("Player").transform;
        }
        if (haveMap)
        {
            if (Input.GetKeyDown(KeyCode.M) && !opended)
            {
                OpenMap();
                opended = true;
            }
            else if (Input.GetKeyDown(KeyCode.M) && opended)
            {
                CloseMap();
                opended = false;
            }
            
            // 1 opens and -1 closes, and flag_map makes each change happen only once.
            if(Game_UI_logic.control_game_maps == 1 && flag_map == false)   // 非 pc端开关
            {
                OpenMap();
                flag_map = true;
                AndroidUI.gameObject.SetActive(false);
            }
            else if(Game_UI_logic.control_game_maps == -1 && flag_map == true)
            {
                CloseMap();
                flag_map = false;
                AndroidUI.gameObject.SetActive(true);
            }
        }
    }

    public bool Opened { get; }

    public static void GetMapDetails(MapId id)
    {
        // Sets the entry to true; an id not yet in the table is added.
        openedMap[id] = true;
    }
    public void OpenMap()
    {
        map_transform.gameObject.SetActive(true);
        foreach (var item in mapAnimators)
        {
            // Only the button named after the active scene plus "Btn" keeps its animation running.
            item.enabled = SceneManager.GetActiveScene().name + "Btn"
                == item.gameObject.name ? true : false;
        }
    }
    public void CloseMap()
    {
        map_transform.gameObject.SetActive(false);
    }
}
