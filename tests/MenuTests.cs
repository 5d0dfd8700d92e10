/*
 * Covers the boot and loading scenes, the start menu's buttons, the picture-quality toggle and the
 * difficulty choice. BootScene registers load_scenes with the opener and the loading screen. Other
 * scenes are registered inline with only the components under test. Most tests load a scene, step
 * a couple of frames and call a button method directly. They then assert the active scene and the
 * Globe and Game_UI_logic statics that carry a choice from one scene to the next.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    // The boot scene as the build's first scene holds it: the opener and the loading screen.
    static void BootScene()
    {
        EngineHost.RegisterScene("load_scenes", () =>
        {
            GameObject tip = Obj("tip");
            Add<Text>(tip);
            Add<game_open_start_logic>(Obj("open"));
            Add<LoadingSence>(Obj("loading"), l => { l.tips_text = tip; l.animations = new[] { new Texture2D { name = "frame0" }, new Texture2D { name = "frame1" } }; });
        });
    }

    [Fact]
    public void Boot_FirstSceneQueuesStartOnlyOnTheFirstOpenAndTheLoaderOpensIt()
    {
        BootScene();
        EngineHost.RegisterScene("start", () => { });
        // Build index 0 is load_scenes, the scene BootScene registers.
        SceneManager.LoadScene(0);
        EngineHost.Step(2);
        // Two steps after booting, the opener has queued start in Globe.loadName. Within 150 more
        // steps the loader has opened it.
        Assert.Equal("start", Globe.loadName);
        EngineHost.Step(150);
        Assert.Equal("start", Active);

        Globe.loadName = null;
        SceneManager.LoadScene("load_scenes");
        EngineHost.Step(2);
        // Opening load_scenes a second time queues nothing, so loadName stays null.
        Assert.Null(Globe.loadName);
    }

    [Fact]
    public void MainMenuNavigation_EachButtonOpensItsSceneAnyKeyReturnsToHelpAndQuitEnds()
    {
        Open("Developer_list", () => Add<anykey_return_start>(Obj("page")));
        EngineHost.Step();
        Assert.Equal("Developer_list", Active);
        Tap(KeyCode.Q);
        // Any key, Q here, leaves the developer list for the help scene.
        Assert.Equal("help", Active);

        StartGame go = null; gamehelp help = null; jump_help jump = null; backMenu back = null;
        BacktoStart toStart = null; good_load_scene good = null; gameout quit = null;
        Button[] pages = new Button[3];
        Open("start", () =>
        {
            go = Add<StartGame>(Obj("new"));
            help = Add<gamehelp>(Obj("help"));
            jump = Add<jump_help>(Obj("jump"));
            back = Add<backMenu>(Obj("back"));
            toStart = Add<BacktoStart>(Obj("to start"));
            good = Add<good_load_scene>(Obj("good"));
            quit = Add<gameout>(Obj("quit"));
            for (int i = 0; i < 3; i++) pages[i] = Add<Button>(Obj("page" + i));
            Add<gamehelp1>(pages[0].gameObject);
            Add<gamehelp2>(pages[1].gameObject);
            Add<gamehelp3>(pages[2].gameObject);
        });
        // Each entry pairs a start-menu action with the scene it must reach. The three page
        // buttons act through their onClick listeners.
        var clicks = new (Action click, string scene)[]
        {
            (() => go.Go(), "diff_choose"), (() => help.help(), "help"), (() => jump.StartEvent(), "help"),
            (() => back.tomenu(), "start"), (() => toStart.StartEvent(), "start"), (() => good.help(), "game_5_1"),
            (() => pages[0].onClick.Invoke(), "start"), (() => pages[1].onClick.Invoke(), "Developer_list"),
            (() => pages[2].onClick.Invoke(), "more"),
        };
        foreach (var (click, scene) in clicks)
        {
            // Reloading start before each click rebuilds the menu, so every action starts from a
            // fresh scene.
            SceneManager.LoadScene("start");
            EngineHost.Step(2);
            click();
            EngineHost.Step();
            Assert.Equal(scene, Active);
            // The start menu's objects exist exactly when start is active, which shows that the
            // action really left the scene.
            Assert.Equal(scene == "start", GameObject.Find("to start") != null);
        }
        SceneManager.LoadScene("start");
        EngineHost.Step();
        quit.Quit();
        // After Quit the engine reports that no further step ran.
        Assert.False(EngineHost.Step());
    }

    [Fact]
    public void PictureQuality_ButtonTogglesLabelAndLevelLowRemovesMarkedObjects()
    {
        Text label = null;
        read_game_logic button = null;
        Open("start", () =>
        {
            label = Add<Text>(Obj("label"));
            Add<huazhi_load_text>(label.gameObject);
            button = Add<read_game_logic>(Obj("quality"), r => r.g1 = label.gameObject);
            Add<huazhi_change>(Obj("grass"));
        });
        EngineHost.Step(2);
        // With the starting quality the label reads high and the marked grass stays.
        Assert.Equal("画质 ：高", label.text);
        Assert.NotNull(GameObject.Find("grass"));

        button.change_huazhi();
        // Each toggle flips huazhi between 2 (low) and 1 (high) and rewrites the label at once.
        Assert.Equal(("画质 ：低", 2), (label.text, Game_UI_logic.huazhi));
        button.change_huazhi();
        Assert.Equal(("画质 ：高", 1), (label.text, Game_UI_logic.huazhi));
        // A third toggle leaves the quality at low for the reload below.
        button.change_huazhi();

        SceneManager.LoadScene("start");
        EngineHost.Step(2);
        Assert.Equal("画质 ：低", label.text);
        // When start loads at low quality, the label starts at low and huazhi_change has removed
        // the grass.
        Assert.Null(GameObject.Find("grass"));
    }

    [Fact]
    public void Difficulty_EachChoiceSetsLightSkillsHighlightAndStartsItsLevelThroughLoading()
    {
        diff_choose choose = null;
        GameObject[] panes = new GameObject[3], texts = new GameObject[3];
        LoadingScene();
        Open("diff_choose", () =>
        {
            for (int i = 0; i < 3; i++) { panes[i] = Obj("diff" + i); Add<Image>(panes[i]); texts[i] = Obj("text" + i); }
            choose = Add<diff_choose>(Obj("diff"), c =>
            {
                (c.g1, c.g2, c.g3) = (panes[0], panes[1], panes[2]);
                (c.g1te, c.g2te, c.g3te) = (texts[0], texts[1], texts[2]);
            });
        });
        // For each difficulty this lists the seven skill flags as a bit string in the order read
        // below, the starting level and the starting light count. Easy grants every skill, normal
        // only map use and the firefly, and hard none.
        string[] skills = { "1111111", "0001100", "0000000" }, levels = { "game_01", "game_-2-1", "game_-3-1" };
        int[] light = { 10, 5, 0 };
        for (int d = 0; d < 3; d++)
        {
            SceneManager.LoadScene("diff_choose");
            EngineHost.Step(2);
            // Picks the choose method for difficulty d + 1 by index.
            new Action[] { choose.choose_diff1, choose.choose_diff2, choose.choose_diff3 }[d]();
            Assert.Equal((d + 1, light[d]), (Game_UI_logic.diff_div, Game_UI_logic.pointlizi_cnt));
            Assert.Equal(skills[d], string.Concat(new[] { Game_UI_logic.skill_firefly_talk, Game_UI_logic.skill_jump_double,
                Game_UI_logic.skill_map_fly, Game_UI_logic.skill_map_use, Game_UI_logic.skill_firefly_have,
                Game_UI_logic.skill_shadow_have, NewGirlControl.canJumpTwice }.Select(b => b ? '1' : '0')));
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(i == d, texts[i].activeSelf);
                // The chosen pane is fully opaque and shows its text. The others sit at half alpha
                // with their text hidden.
                Assert.Equal(i == d ? 1f : 0.5f, panes[i].GetComponent<Image>().color.a);
            }
            choose.startgame();
            EngineHost.Step();
            // Starting goes through load_scenes, with the chosen level queued in Globe.loadName.
            Assert.Equal(("load_scenes", levels[d]), (Active, Globe.loadName));
        }
    }

    [Fact]
    public void Difficulty_HarderLevelsHideTheEasyBackgroundAndOpenTheTeleport()
    {
        GameObject background = null, teleport = null, pad = null, girl = null;
        EngineHost.RegisterScene("game_01", () =>
        {
            background = Obj("Background_for_div");
            Obj("div_have");
            Add<control_diff_div>(Obj("ui"));
            pad = Obj("pad");
            pad.SetActive(false);
            teleport = Obj("teleport");
            Add<chuansong_open>(teleport, c => c.g1 = pad);
            girl = Obj("girl", "Player");
            Add<CharacterController>(girl);
        });
        for (int d = 1; d <= 3; d++)
        {
            Game_UI_logic.diff_div = d;
            SceneManager.LoadScene("game_01");
            EngineHost.Step(2);
            Touch(teleport, girl);
            // Only the easiest difficulty keeps the background. On the others, touching the
            // teleport activates its pad.
            Assert.Equal(d == 1, background.activeSelf);
            Assert.Equal(d != 1, pad.activeSelf);
        }
    }

    [Fact]
    public void LoadingScreen_ShowsATipClearsTouchInputDrawsFramesAndLoadsAfterItsDelay()
    {
        BootScene();
        EngineHost.RegisterScene("game_02", () => { });
        Globe.loadName = "game_02";
        Game_UI_logic.control_player_turn = 1;
        Game_UI_logic.control_player_jump = 1;
        Game_UI_logic.control_player_F = 1;
        SceneManager.LoadScene("load_scenes");
        EngineHost.Step(2);
        Assert.StartsWith("Tips", GameObject.Find("tip").GetComponent<Text>().text);
        // Opening the loading screen clears touch input: turn and jump go to 0 and F goes to -1.
        Assert.Equal((0, 0, -1), (Game_UI_logic.control_player_turn, Game_UI_logic.control_player_jump, Game_UI_logic.control_player_F));
        Assert.Equal("frame0", Assert.Single(EngineHost.Drawn));

        int frames = 2;
        string last = null;
        // frames starts at 2 for the two steps already taken. Each pass records the single drawn
        // texture before stepping, and 200 bounds the loop.
        for (; Active == "load_scenes" && frames < 200; frames++)
        {
            last = EngineHost.Drawn.Single();
            EngineHost.Step();
        }
        Assert.Equal("game_02", Active);
        // At 0.02 s per step, the wait before game_02 opens must be between 0.49 and 3 seconds.
        // The last frame drawn is the second texture.
        Assert.InRange((frames - 2) * 0.02f, 0.49f, 3f);
        Assert.Equal("frame1", last);
    }

    [Fact]
    public void LoadingScreen_TheOtherLoaderHoldsGame01UntilSpace()
    {
        Text text = null;
        EngineHost.RegisterScene("game_01", () => { });
        Open("intro", () => Add<loading>(Obj("loader"), l => l.text = text = Add<Text>(Obj("text"))));
        EngineHost.Step(100);
        // After 100 steps the loader has finished but stays in intro showing its done text. Only
        // Space opens game_01.
        Assert.Equal(("intro", "加载完成,按空格进入下一关!"), (Active, text.text));
        Tap(KeyCode.Space);
        Assert.Equal("game_01", Active);
    }

    [Fact]
    public void LoadingScreen_TipEffectsShowTheirPartFadeAndGo()
    {
        GameObject part = null, effect = null, words = null;
        Open("load_scenes", () =>
        {
            part = Obj("part");
            part.SetActive(false);
            effect = Obj("effect");
            Add<load_scense_tip_logic>(effect, t => t.g1 = part);
            words = Obj("words");
            Add<Text>(words, t => t.color = new Color(0, 1, 1, 1));
            Add<load_scense_just_text>(words);
        });
        // The part is still hidden after 14 steps and shown by step 16.
        EngineHost.Step(14);
        Assert.False(part.activeSelf);
        EngineHost.Step(2);
        Assert.True(part.activeSelf);
        Assert.True(effect.transform.localScale.x > 10);
        // The text started at alpha 1 and now lies between 0.5 and 0.99, so it is fading.
        Assert.InRange(words.GetComponent<Text>().color.a, 0.5f, 0.99f);
        EngineHost.Step(140);
        // Unity's == null is true for destroyed objects. By step 156 the words are gone but the
        // effect remains, and 25 steps later the effect is destroyed too.
        Assert.True(words == null && effect != null);
        EngineHost.Step(25);
        Assert.True(effect == null);
    }
}
