/*
 * Builds small scenes in registration callbacks and plays them through the host loop to check the
 * late-game behaviours. These cover the truth door's choice of ending from the chip flags, the
 * bad-ending runner and jump buttons, and cut-scene videos handing control back to the UI. They
 * also cover cameras that follow the boy or stop time while a timeline plays, the HUD counters and
 * FPS hint, and the mixer volumes and sound effects. Each test advances frames with
 * EngineHost.Step and asserts on object state, static game flags and the labels in
 * EngineHost.Drawn. Static flags outlive a scene load, so tests set the ones they depend on before
 * the frames that read them.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

public class EndingTests : GameTest
{
    /// <summary>
    /// Requests the load and runs one frame so the pending load is carried out; callers then use
    /// the objects that the scene's registered callback has just rebuilt.
    /// </summary>
    static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        EngineHost.Step();
    }

    /// <summary>
    /// Sets chips one to four and takes the fifth from the argument, so false means one chip short
    /// of the full set.
    /// </summary>
    static void Chips(bool fifth)
    {
        Game_UI_logic.chip01 = Game_UI_logic.chip02 = Game_UI_logic.chip03 = Game_UI_logic.chip04 = true;
        Game_UI_logic.chip05 = fifth;
    }

    [Fact]
    public void Endings_TruthDoorSendsAllFiveChipsToTheGoodEndingOthersToTheBad()
    {
        GameObject door = null, girl = null;
        LoadingScene();
        EngineHost.RegisterScene("goodEnding", () => { });
        EngineHost.RegisterScene("badEnding", () => { });
        EngineHost.RegisterScene("game_4_1", () =>
        {
            door = Obj("truthDoor");
            Add<talteria_truthdoor_logic>(door);
            girl = Obj("girl", "Player");
            Add<Collider>(girl);
        });
        // The scene is reloaded on each pass, so the door and girl are new objects; the five-chip
        // pass runs first.
        foreach (bool all in new[] { true, false })
        {
            Load("game_4_1");
            Chips(all);
            Touch(door, girl);
            Tap(KeyCode.F);
            // Pressing F at the door passes through the loading scene first; 200 frames later the
            // ending itself is active.
            Assert.Equal("load_scenes", Active);
            EngineHost.Step(200);
            // Expects (goodEnding, false) for scene and from4_1 with five chips, and (badEnding,
            // true) with four.
            Assert.Equal((all ? "goodEnding" : "badEnding", !all), (Active, talteria_truthdoor_logic.from4_1));
        }
    }

    [Fact]
    public void Endings_RunnerAndBadEndingButtonsNeedAllChips()
    {
        GameObject runner = null;
        EasyButton[] jumps = null;
        EngineHost.RegisterScene("badEnding", () =>
        {
            runner = Obj("runner");
            Add<CharacterController>(runner);
            Add<autoMove>(runner);
            jumps = new[] { Add<EasyButton>(Obj("Jump (2)")), Add<EasyButton>(Obj("Jump (3)")) };
            Add<badend_ui>(Obj("ui"));
        });
        // Chips are set before each load so the new scene's components see them from their first
        // frame; the four-chip pass runs first.
        foreach (bool all in new[] { false, true })
        {
            Chips(all);
            Load("badEnding");
            EngineHost.Step(10);
            Assert.Equal((all, all, all), (runner.activeSelf, jumps[0].enable, jumps[1].enable));
            // Ten frames after loading with all chips, the runner is at x 0.4 to three decimals.
            // With four chips it is inactive and still at 0, and both jump buttons stay disabled.
            Assert.Equal(all ? 0.4f : 0f, runner.transform.position.x, 3);
        }
    }

    [Fact]
    public void Endings_CutScenesHandTheUiBackOnceTheVideoHasPlayedAndStoppedOrIsSkipped()
    {
        VideoPlayer cg = null, saved = null;
        GameObject shown = null, canvas = null;
        Canvas savedCanvas = null;
        EngineHost.RegisterScene("cg", () =>
        {
            canvas = Obj("canvas");
            canvas.SetActive(false);
            shown = Obj("cgScreen");
            shown.SetActive(false);
            cg = Add<VideoPlayer>(Obj("cg"));
            Add<CGController>(cg.gameObject, c => { c.CGPlayer = cg; c.canvas = canvas.transform; c.g1 = shown; });
            savedCanvas = Add<Canvas>(Obj("savedCanvas"), c => c.enabled = false);
            saved = Add<VideoPlayer>(Obj("video"));
            Add<videoTest_of_save>(saved.gameObject, v => { v.videoObj = saved; v.canvas = savedCanvas; });
        });
        Load("cg");
        EngineHost.Step();
        // After two frames and before the video plays, the cut-scene screen and main canvas are
        // hidden and the saved-video canvas is still disabled.
        Assert.Equal((false, false, false), (shown.activeSelf, canvas.activeSelf, savedCanvas.enabled));
        cg.Play();
        EngineHost.Step();
        Assert.Equal((true, false), (shown.activeSelf, canvas.activeSelf));
        cg.Stop();
        saved.Stop();
        EngineHost.Step();
        // Once both videos have stopped, the screen is hidden again, the CGController's player is
        // disabled, the canvas is back and the saved canvas is enabled.
        Assert.Equal((false, false, true, true), (shown.activeSelf, cg.enabled, canvas.activeSelf, savedCanvas.enabled));

        // The reload rebuilds the scene with the canvas hidden; the skip object's StartEvent alone
        // must bring it back, without the video ever playing.
        Load("cg");
        Add<gamestart>(Obj("skip")).StartEvent();
        EngineHost.Step();
        Assert.True(canvas.activeSelf);
    }

    [Fact]
    public void Cameras_FollowTheBoyAndFreezeTimeWhileATimelinePlays()
    {
        GameObject boy = null, girl = null, cam = null;
        PlayableDirector timeline = null;
        Open("game_-1", () =>
        {
            boy = Obj("boy", "boyplayer");
            girl = Obj("girl", "Player");
            cam = Obj("camera", "MainCamera");
            cam.transform.position = new Vector3(0, 1, -10);
            timeline = Add<PlayableDirector>(Obj("timeline"));
            Add<CameraFollowBoy>(cam, c => { c.pd = timeline; c.girl = girl; });
        });
        // The first frame deactivates the girl, leaving the boy as the one the camera follows.
        EngineHost.Step();
        Assert.False(girl.activeSelf);
        boy.transform.position = new Vector3(5, 0, 0);
        EngineHost.Step(600);
        // The camera starts at (0, 1, -10) with the boy at the origin. After the boy moves to (5,
        // 0, 0) and 600 frames pass, the camera sits at (5, 1, -10), keeping the starting offset.
        Assert.True(Vector3.Distance(new Vector3(5, 1, -10), cam.transform.position) < 0.01f);
        timeline.Play();
        EngineHost.Step();
        Assert.Equal(0f, Time.timeScale);
        timeline.Stop();
        EngineHost.Step();
        Assert.Equal(1f, Time.timeScale);

        Open("game_-2", () =>
        {
            cam = Obj("camera", "MainCamera");
            Add<Camera>(cam);
            timeline = Add<PlayableDirector>(Obj("timeline"));
            Add<controlcamera>(Obj("control"), c => c.sceneTimeline = timeline);
        });
        // In game_-2, controlcamera also hides the main camera during the timeline: Camera.main
        // converts to false while timeScale is 0 and to true again at 1.
        timeline.Play();
        EngineHost.Step();
        Assert.Equal((0f, false), (Time.timeScale, (bool)Camera.main));
        timeline.Stop();
        EngineHost.Step();
        Assert.Equal((1f, true), (Time.timeScale, (bool)Camera.main));
    }

    [Fact]
    public void Hud_LightCounterPulsesOnChangeFireflyIconOnAltAndFpsHintsAtLowRates()
    {
        Text count = null;
        Transform icon = null;
        Open("game_01", () =>
        {
            count = Add<Text>(Obj("count"), t => { t.text = "1"; t.fontSize = 35; });
            Add<ui_soccer_cnt>(count.gameObject);
            Add<UI_text_big_small_logic>(count.gameObject);
            icon = Obj("fireflyIcon").transform;
            icon.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            Add<UI_firefly_big_small_logic>(icon.gameObject);
            Add<FPSlook>(Obj("fps"));
        });
        EngineHost.Step();
        // After one frame the count keeps its starting text and size, and the one drawn label
        // carries the value 60.
        Assert.Equal(("1", 35), (count.text, count.fontSize));
        Assert.Equal(new[] { "萤火活跃值60" }, EngineHost.Drawn);
        // Raising the static counter to 4 makes the text follow it and pulses the font size from
        // 35 to a frame peak of 47 and back within 40 frames.
        Game_UI_logic.pointlizi_cnt = 4;
        int peak = 0;
        for (int i = 0; i < 40; i++) { EngineHost.Step(); peak = System.Math.Max(peak, count.fontSize); }
        // Both pulses turn back within the frame that reaches maxx, so a frame ends one step below it.
        Assert.Equal(("4", 47, 35), (count.text, peak, count.fontSize));


        float top = 0;
        EngineHost.Press(KeyCode.LeftAlt);
        // Holding left Alt pulses the firefly icon from a scale of 0.1 to about 0.19, then back to
        // just under 0.1 within 40 frames.
        for (int i = 0; i < 40; i++) { EngineHost.Step(); top = System.Math.Max(top, icon.localScale.x); }
        Assert.InRange(top, 0.185f, 0.195f);
        Assert.InRange(icon.localScale.x, 0.09f, 0.1f);

        // Forty frames later the value in the drawn label has dropped from 60 to 50.
        EngineHost.Step(40);
        Assert.Equal(new[] { "萤火活跃值50" }, EngineHost.Drawn);
        // Frames of 0.04 seconds give 1 / 0.04 = 25 frames per second; after 120 of them the FPS
        // label reads 25 followed by the low-rate hint.
        EngineHost.FrameTime = 0.04f;
        EngineHost.Step(120);
        Assert.StartsWith("FPS: 25 FPS过低", EngineHost.Drawn[0]);
    }

    [Fact]
    public void Sound_VolumesReachTheMixerJumpAndFootstepsPlayForTheGirl()
    {
        AudioMixer mixer = new AudioMixer();
        AudioSource jump = null, walk = null;
        EasyButton touchJump = null;
        Open("game_01", () =>
        {
            Add<AudioManager>(Obj("audio"), a => a.audioMixer = mixer);
            jump = Add<AudioSource>(Obj("jumpSound"));
            Add<audio_jump_logic>(jump.gameObject);
            walk = Add<AudioSource>(Obj("walkSound"));
            Add<audio_wolk_logic>(walk.gameObject);
            GameObject b = Obj("jumpButton");
            Add<Android_enter_Jump>(b);
            touchJump = Add<EasyButton>(b, e => { e.receiverGameObject = b; e.downMethodName = "jump"; });
        });
        AudioManager volumes = GameObject.Find("audio").GetComponent<AudioManager>();
        // Each setter writes its value to the mixer under the exposed parameter name that is read
        // back below.
        volumes.SetMasterVolume(-10);
        volumes.SetMusicVolume(-20);
        volumes.SetSoundEffectVolume(-30);
        float[] v = new float[3];
        mixer.GetFloat("MasterVolume", out v[0]);
        mixer.GetFloat("MusicVolume", out v[1]);
        mixer.GetFloat("SoundEffectVolume", out v[2]);
        Assert.Equal(new[] { -10f, -20f, -30f }, v);

        // The girl must be grounded for Space to play the jump sound.
        Girl.isgrounded = true;
        Tap(KeyCode.Space);
        Assert.True(jump.isPlaying);
        jump.Stop();
        // The touch button sends jump to its own object, which carries Android_enter_Jump; the
        // sound plays again and control_player_jump_audio ends at -1.
        EngineHost.PressButton(touchJump);
        EngineHost.Step();
        Assert.Equal((true, -1), (jump.isPlaying, Game_UI_logic.control_player_jump_audio));

        // Holding A plays the footsteps, and releasing it stops them one frame later.
        EngineHost.Press(KeyCode.A);
        EngineHost.Step();
        Assert.True(walk.isPlaying);
        EngineHost.Release(KeyCode.A);
        EngineHost.Step();
        Assert.False(walk.isPlaying);

        jump.Stop();
        // With the firefly as the current character, neither jumping nor walking plays a sound.
        Data.currentCharactor = Charactor.firefly;
        Tap(KeyCode.Space);
        Tap(KeyCode.D);
        Assert.Equal((false, false), (jump.isPlaying, walk.isPlaying));
    }
}
