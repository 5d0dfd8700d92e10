/*
 * Checks the pause menu, saving and continuing, the play clock and the completion text. Level
 * registers a level with the girl, the loader and saver, the pause manager and its panels, and the
 * touch Esc button. Continue plays a fresh engine run from the start menu's continue button,
 * through load_scenes, into the saved level. Progress writes or reads every kept key of
 * Game_UI_logic as one tuple, so one assertion can compare a restored progress with the saved one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuSaveTests : GameTest
{
    // A level as the scene holds it: the girl (with the loader that restores a save), the saver, the
    // pause menu's manager with its panels and the touch Esc button.
    static void Level(string name, Vector3 girlAt)
    {
        EngineHost.RegisterScene(name, () =>
        {
            GameObject girl = Obj("girl", "Player");
            // Each level puts the girl at its own spot, so a restored position can be told apart
            // from a plain load.
            girl.transform.position = girlAt;
            Add<Read_game01_logic>(girl);
            Add<Save_game01_logic>(Obj("saver"));
            GameObject menu = Obj("menu"), option = Obj("option");
            menu.SetActive(false);
            option.SetActive(false);
            Add<ButtonManager>(Obj("manager"), b => { b.inGameMenu = menu; b.inMenuOption = option; b.save_success = Obj("saved"); });
            GameObject esc = Obj("escButton");
            Add<Android_enter_Esc>(esc);
            Add<EasyButton>(esc, b => { b.receiverGameObject = esc; b.downMethodName = "ESC"; });
        });
    }

    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        EngineHost.Step();
    }

    static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    [Fact]
    public void PauseMenu_EscAndTouchPauseAndResumeRestartOptionsAndExit()
    {
        EngineHost.RegisterScene("start", () => { });
        Level("game_02", Vector3.zero);
        Load("game_02");
        EasyButton touch = Find<EasyButton>("escButton");
        ButtonManager manager = Find<ButtonManager>("manager");
        GameObject menu = manager.inGameMenu;

        Tap(KeyCode.Escape);
        // Esc and the touch button each toggle the pause and the menu together: timeScale 0 with
        // the menu shown, then timeScale 1 with it hidden.
        Assert.Equal((0f, true), (Time.timeScale, menu.activeSelf));
        Tap(KeyCode.Escape);
        Assert.Equal((1f, false), (Time.timeScale, menu.activeSelf));
        EngineHost.PressButton(touch);
        EngineHost.Step();
        Assert.Equal((0f, true), (Time.timeScale, menu.activeSelf));
        EngineHost.PressButton(touch);
        EngineHost.Step();
        Assert.Equal((1f, false), (Time.timeScale, menu.activeSelf));

        manager.onOption();
        Assert.True(manager.inMenuOption.activeSelf);
        manager.onBack();
        Assert.False(manager.inMenuOption.activeSelf);

        manager.onPause();
        // Restart is called while paused. The assertions below check that it reloads game_02 with
        // timeScale back at 1.
        manager.onRestart();
        EngineHost.Step();
        Assert.Equal(("game_02", 1f), (Active, Time.timeScale));
        // Unity's bool conversion is false for a destroyed object, so the reload destroyed the old
        // manager. That is why the next lines look the manager up again.
        Assert.False(manager);

        Find<ButtonManager>("manager").onPause();
        Find<ButtonManager>("manager").onExit();
        EngineHost.Step();
        Assert.Equal(("start", 1f), (Active, Time.timeScale));
    }

    // A new run of the engine: the save file stays, the engine and the game's statics start afresh
    // (as GameTest's constructor does, which keeps no save).
    // Continue from the start menu in a new run; returns the girl of the level it reaches.
    static Transform Continue()
    {
        NewRun();
        LoadingScene();
        // The girl starts at (-1,0,0) in game_01 and (-2,0,0) in game_2_1, and neither matches a
        // saved position.
        Level("game_01", new Vector3(-1, 0, 0));
        Level("game_2_1", new Vector3(-2, 0, 0));
        Open("start", () => Add<read_game_logic>(Obj("continue")));
        Find<read_game_logic>("continue").StartEvent();
        EngineHost.Step();
        Assert.Equal("load_scenes", Active);
        // 200 steps give the loading screen time to hand over to the saved level.
        EngineHost.Step(200);
        return GameObject.Find("girl").transform;
    }

    // Sets a progress that differs from the first values in every key; returns what is kept.
    static object Progress(bool chips, int n)
    {
        Game_UI_logic.chip01 = Game_UI_logic.chip02 = Game_UI_logic.chip03 = Game_UI_logic.chip04 = Game_UI_logic.chip05 = chips;
        Game_UI_logic.skill_firefly_have = Game_UI_logic.skill_map_use = Game_UI_logic.skill_jump_double = Game_UI_logic.skill_firefly_talk = Game_UI_logic.skill_map_fly = !chips;
        Game_UI_logic.pointlizi_cnt = n;
        // For n = 7 this gives diff_div 2 and time_save 700. For n = 2 it gives diff_div 3 and
        // time_save 200.
        Game_UI_logic.diff_div = n % 3 + 1;
        Game_UI_logic.time_save = n * 100;
        return Progress();
    }

    static object Progress()
    {
        return (Game_UI_logic.chip01, Game_UI_logic.chip02, Game_UI_logic.chip03, Game_UI_logic.chip04, Game_UI_logic.chip05,
            Game_UI_logic.skill_firefly_have, Game_UI_logic.skill_map_use, Game_UI_logic.skill_jump_double, Game_UI_logic.skill_firefly_talk,
            Game_UI_logic.skill_map_fly, Game_UI_logic.pointlizi_cnt, Game_UI_logic.diff_div, Game_UI_logic.time_save);
    }

    [Fact]
    public void SaveAndContinue_EachSaverWritesTheProgressThatANewRunRestoresOnce()
    {
        Continue();
        // With no save yet, continue lands in game_01.
        Assert.Equal("game_01", Active);
        Load("game_2_1");
        GameObject.Find("girl").transform.position = new Vector3(3, 4, 0);
        object saved = Progress(true, 7);
        // The menu save in game_2_1 stores the scene, the girl's position (3,4,0) and the progress
        // set just before.
        Find<ButtonManager>("manager").onSave();

        Assert.Equal(new Vector3(3, 4, 0), Continue().position);
        Assert.Equal(("game_2_1", saved), (Active, Progress()));
        Load("game_01");
        // Loading game_01 directly keeps the progress but uses the scene's own position. The saved
        // position is applied only on the load that follows continue.
        Assert.Equal((new Vector3(-1, 0, 0), saved), (GameObject.Find("girl").transform.position, Progress()));

        GameObject.Find("girl").transform.position = new Vector3(5, 6, 0);
        saved = Progress(false, 2);
        // The level's own saver replaces the menu save, so the next continue returns to game_01 at
        // (5,6,0).
        Find<Save_game01_logic>("saver").StartEvent();
        Assert.Equal(new Vector3(5, 6, 0), Continue().position);
        Assert.Equal(("game_01", saved), (Active, Progress()));
    }

    [Fact]
    public void PlayTimeAndCompletion_ClockCountsPhysicsStepsAndCompletionAddsWhatWasPlayed()
    {
        Open("game_01", () =>
        {
            GameObject clock = Obj("clock");
            Add<Text>(clock);
            Add<game_spend_time>(clock);
        });
        EngineHost.Step(3);
        Time.timeScale = 0;
        EngineHost.Step(3);
        // Only the three steps at timeScale 1 were counted. The three paused steps added nothing.
        Assert.Equal(3, Game_UI_logic.time_save);
        Time.timeScale = 1;
        // 50 × 3661 steps is 3661 seconds at 50 steps per second. After one more step the clock
        // shows 1 hour, 1 minute and 1 second.
        Game_UI_logic.time_save = 50 * 3661 - 1;
        EngineHost.Step();
        Assert.Equal("1时1分1秒", Find<Text>("clock").text);

        foreach (string level in new[] { "game_02", "game_2_1" })
            EngineHost.RegisterScene(level, () => Add<game_find_how>(Add<Text>(Obj("completion")).gameObject));
        EngineHost.RegisterScene("goodEnding", () => Add<good_played>(Obj("ending")));
        EngineHost.RegisterScene("badEnding", () => Add<bad_played>(Obj("ending")));
        string Completion(string level, int diff)
        {
            Game_UI_logic.diff_div = diff;
            Load(level);
            EngineHost.Step();
            return Find<Text>("completion").text;
        }
        // Two chips are held. Each Completion call also sets the difficulty before loading its
        // level.
        Game_UI_logic.chip01 = Game_UI_logic.chip03 = true;
        Assert.Equal("游戏完成度:12%", Completion("game_02", 2));
        Load("goodEnding");
        Assert.Equal("游戏完成度:42%", Completion("game_2_1", 3));
        Load("badEnding");
        // Compared with the 42% call, the difficulty is unchanged. Both levels build the same
        // completion text, and the bad ending adds 5 points.
        Assert.Equal("游戏完成度:47%", Completion("game_02", 3));
    }
}
