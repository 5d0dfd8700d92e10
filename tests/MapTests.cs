/*
 * Drives the level map through scenes built in code and checks what the player sees: button
 * labels, which button Animators are enabled, the details panel, the warning text and the active
 * scene. MapScene registers a level by name, and its builder refills the test's fields each time
 * that level is built. The first test walks one session that starts in game_02 while game_2_1 is
 * still closed. It opens and closes the map by key and by touch, meets a refused teleport, tries
 * map mode and ends with a teleport into game_2_1. The second test checks which entries of
 * callMap.openedMap the door triggers of game_3_2 set.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MapTests : GameTest
{
    /// <summary>
    /// The MapScene builder sets these again every time a registered level is built, so after a
    /// load they point at that scene's objects.
    /// </summary>
    GameObject map, details, touchUI;
    Text warning, mode;
    List<Animator> buttons;
    GameObject[] warnings;

    // A level's map as the scene holds it: the map with its level buttons (callMap's list in MapId
    // order, each with its label and its ToGame script), the details panel, the mode switch, the
    // touch map button and the three warning players.
    void MapScene(string name)
    {
        EngineHost.RegisterScene(name, () =>
        {
            Obj("girl", "Player");
            touchUI = Obj("touchUI");
            map = Obj("map");
            Add<RawImage>(map);
            map.SetActive(false);
            details = Obj("details");
            details.SetActive(false);
            // Two detail panes: index 0 is game_01 and index 1 is game_2_1. The map-mode check
            // reads them by position.
            Add<ShowMapDetails>(details, s => s.mapDetails = new[] { Obj("game_01", parent: details.transform).transform, Obj("game_2_1", parent: details.transform).transform });
            warning = Add<Text>(Obj("warning"));
            buttons = new List<Animator>();
            foreach (string b in new[] { "game_01Btn", "game_02Btn", "game_2_1Btn" })
            {
                GameObject g = Obj(b, parent: map.transform);
                Add<Text>(Obj("label", parent: g.transform));
                buttons.Add(Add<Animator>(g));
            }
            Add<CloseMap>(Obj("closeButton", parent: map.transform));
            // Only the game_2_1 button carries ToGame2_1, so every Go call in the tests goes
            // through the third button.
            Add<ToGame2_1>(buttons[2].gameObject, t => { t.warningText = warning; t.maps = details.transform; });
            Add<callMap>(Obj("mapManager"), c => { c.map_transform = map.transform; c.mapAnimators = buttons; c.AndroidUI = touchUI.transform; });
            GameObject m = Obj("mapButton");
            Add<Android_enter_M>(m);
            Add<EasyButton>(m, b => { b.receiverGameObject = m; b.downMethodName = "mapup"; });
            mode = Add<Text>(Obj("modeLabel"), t => t.text = "传送模式");
            Add<ModeSwitch>(mode.gameObject, s => s.txt = mode);
            // The exit unlocks game_2_1, the level the first test later teleports into.
            Add<UnlockMap>(Obj("exit"), u => u.mapId = MapId.game_2_1);
            warnings = new[] { Obj("w0"), Obj("w1"), Obj("w2") };
            Add<playAni>(warnings[0], p => p.ani = Add<Animation>(warnings[0]));
            Add<playAninamtion>(warnings[1], p => p.ani = Add<Animation>(warnings[1]));
            Add<playAninamtion1>(warnings[2], p => p.ani = Add<Animation>(warnings[2]));
        });
    }

    /// <summary>
    /// Reads the label text under each button, in the same order as buttons.
    /// </summary>
    string[] Labels() { return buttons.Select(b => b.GetComponentInChildren<Text>().text).ToArray(); }
    string[] Played() { return warnings.Select(w => w.GetComponent<Animation>().clip).ToArray(); }

    [Fact]
    public void Map_OpensByKeyAndTouchTeleportsToOpenedLevelsAndShowsDetailsInMapMode()
    {
        MapScene("game_2_1");
        MapScene("game_02");
        SceneManager.LoadScene("game_02");
        EngineHost.Step();
        // Straight after loading, only the first level's label is readable. The other two stay
        // masked until those levels are opened.
        Assert.Equal(new[] { "教学关", "? ? ?", "? ? ?" }, Labels());

        Tap(KeyCode.M);
        Assert.True(map.activeSelf);
        // Only the loaded level's button, game_02Btn at index 1, has its Animator enabled while
        // the map is open.
        Assert.Equal(new[] { false, true, false }, buttons.Select(b => b.enabled));
        Tap(KeyCode.M);
        Assert.False(map.activeSelf);

        EngineHost.PressButton(GameObject.Find("mapButton").GetComponent<EasyButton>());
        EngineHost.Step();
        Assert.True(map.activeSelf);
        Assert.False(touchUI.activeSelf);
        GameObject.Find("closeButton").GetComponent<CloseMap>().Close();
        EngineHost.Step();
        Assert.False(map.activeSelf);
        Assert.True(touchUI.activeSelf);

        buttons[2].GetComponent<ToGame2_1>().Go();
        EngineHost.Step();
        // game_2_1 is not open yet, so Go writes the warning and the scene stays game_02.
        Assert.Equal("未开启game_2_1", warning.text);
        Assert.Equal("game_02", Active);

        // After this F tap game_2_1 counts as opened: the last Go, in teleport mode, reaches it
        // and its label appears.
        Tap(KeyCode.F);
        mode.GetComponent<ModeSwitch>().Switch();
        Assert.Equal("地图模式", mode.text);
        foreach (GameObject w in warnings) w.SendMessage("Go");
        // In map mode the three warning players receive Go but play nothing, so each clip stays
        // null.
        Assert.Equal(new string[] { null, null, null }, Played());
        buttons[2].GetComponent<ToGame2_1>().Go();
        // In map mode Go shows only the game_2_1 detail pane and clears the warning instead of
        // loading the level.
        Assert.Equal(new[] { false, true }, details.GetComponent<ShowMapDetails>().mapDetails.Select(d => d.gameObject.activeSelf));
        Assert.Equal("", warning.text);

        mode.GetComponent<ModeSwitch>().Switch();
        Assert.Equal("传送模式", mode.text);
        foreach (GameObject w in warnings) w.SendMessage("Go");
        // Back in teleport mode, each warning player plays its clip.
        Assert.Equal(new[] { "warning", "warning", "warning" }, Played());
        buttons[2].GetComponent<ToGame2_1>().Go();
        EngineHost.Step();
        Assert.Equal("game_2_1", Active);
        Assert.Equal(new[] { "教学关", "? ? ?", "关卡2-1" }, Labels());
    }

    [Fact]
    public void Map_DoorsLeavingALevelOpenItAndTheNext()
    {
        GameObject girl = null;
        var doors = new List<GameObject>();
        // Each door is an object named after its trigger type, and all doors share the same tip
        // object.
        void Door<T>(GameObject tip) where T : tipTrigger, new() { doors.Add(Add<T>(Obj(typeof(T).Name), d => d.tip = tip).gameObject); }
        Open("game_3_2", () =>
        {
            girl = Obj("girl", "Player");
            Add<Collider>(girl);
            GameObject tip = Obj("tip");
            Add<Renderer>(tip);
            Add<Animator>(tip);
            Door<tipTrigger3>(tip);
            Door<tiptrigger2_1to3_1>(tip);
            Door<tiptrigger3_1to4_1>(tip);
            Door<tiptrigger3_2to4_1>(tip);
        });
        foreach (GameObject d in doors) Touch(d, girl);
        Tap(KeyCode.F);
        // After the four doors and the F tap, every listed level is open except game_2_2.
        Assert.Equal(new[] { true, true, true, false, true, true, true }, new[] { MapId.game_01, MapId.game_02, MapId.game_2_1, MapId.game_2_2, MapId.game_3_1, MapId.game_3_2, MapId.game_4_1 }.Select(m => callMap.openedMap[m]));
    }
}
