/*
 * Exercises the player characters through scenes built in code. It covers the girl's walking,
 * jumping and animation state, the boy and the runners, switching between girl and firefly form,
 * the firefly's flight and the fear line, the firefly's sentences, and every touch control. Body,
 * TheGirl and Firefly build the bodies the levels hold, and Button wires an EasyButton to a
 * handler on the same object. Keyboard input goes through Tap. Touch input lands in the control
 * fields of Game_UI_logic, so many assertions read those statics directly. Distances are worked
 * out at 0.02 s per step, as the existing comment on the first walk does.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : GameTest
{
    // A body on ground height 0 driven by T, as the levels hold the girl, the boy and the runners.
    static GameObject Body<T>(string name, string tag = "Untagged") where T : MonoBehaviour, new()
    {
        GameObject g = Obj(name, tag);
        // The controller stands on ground height 0, so a landed body ends at y 0.
        EngineHost.SetGround(Add<CharacterController>(g), 0);
        Add<T>(g);
        return g;
    }

    static GameObject TheGirl()
    {
        GameObject g = Body<NewGirl>("girl", "Player");
        Add<Animator>(g);
        Add<Girl>(g);
        return g;
    }

    static GameObject Firefly(GameObject girl, float flySpeed)
    {
        GameObject f = Obj("firefly", "firefly");
        // The firefly starts one unit right of and one unit above the girl, so their starting
        // distance is √2.
        f.transform.position = girl.transform.position + new Vector3(1, 1, 0);
        Add<Animator>(f);
        Add<firefly_Move>(f, m => { m.girl = girl; m.flySpeed = flySpeed; });
        return f;
    }

    // An EasyButton sending its messages to T on the same object, as the touch HUD holds them.
    static EasyButton Button<T>(string name, string down, string up = "") where T : MonoBehaviour, new()
    {
        GameObject g = Obj(name);
        Add<T>(g);
        return Add<EasyButton>(g, b => { b.receiverGameObject = g; b.downMethodName = down; b.upMethodName = up; });
    }

    static void Push(EasyButton b)
    {
        EngineHost.PressButton(b);
        // Press and release happen with no step between them.
        EngineHost.ReleaseButton(b);
    }

    // The key pressed for one frame; true when the body went up on it.
    static bool Jumps(GameObject body, KeyCode key = KeyCode.Space)
    {
        Tap(key);
        // 4.7 is the upward speed the tests treat as proof that a jump has started.
        return body.GetComponent<CharacterController>().velocity.y > 4.7f;
    }

    // The stick turned right, let go, turned left, let go; the state seen after each.
    static float[] TouchTurns(System.Func<float> state)
    {
        var seen = new System.Collections.Generic.List<float>();
        foreach (int turn in new[] { 1, 0, -1, 0 })
        {
            Game_UI_logic.control_player_turn = turn;
            // Letting go of the stick sets control_taiqi to 1, as releasing the stick area would.
            // Turning the stick sets it to 0.
            Game_UI_logic.control_taiqi = turn == 0 ? 1 : 0;
            EngineHost.Step(2);
            seen.Add(state());
        }
        return seen.ToArray();
    }

    static float X(GameObject g) { return g.transform.position.x; }
    static float AnimState(GameObject g) { return g.GetComponent<Animator>().GetFloat("animState"); }

    [Fact]
    public void WalkAndJump_GirlWalksJumpsTwiceOnlyWithTheSkillAndLands()
    {
        GameObject girl = null, skill = null;
        Game_UI_logic.skill_jump_double = false;
        Open("game_-2-1", () =>
        {
            girl = TheGirl();
            girl.transform.position = new Vector3(0, 0, 1);
            skill = Obj("skill");
            Add<GetSkill_JumpTwice>(skill);
        });
        EngineHost.Step();
        // The girl starts at z 1 and is put onto z 0 on the first step.
        Assert.Equal(Vector3.zero, girl.transform.position);

        Tap(KeyCode.D, 10);
        EngineHost.Step(5);
        Assert.Equal(new Vector3(0.4f, 0, 0), girl.transform.position);   // 10 steps of 2 * 0.02
        Tap(KeyCode.A, 5);
        // Five steps back at the same speed: 0.4 − 5 × 0.04 = 0.2.
        Assert.Equal(0.2f, X(girl), 4);

        Assert.True(Jumps(girl));
        Assert.False(Girl.isgrounded);
        // Without the double-jump skill, a second press in the air does nothing.
        Assert.False(Jumps(girl));
        EngineHost.Step(100);
        Assert.Equal(0f, girl.transform.position.y);
        Assert.True(Girl.isgrounded);

        Touch(skill, girl);
        Assert.True(Jumps(girl));
        // After touching the skill, two presses jump and a third, still in the air, does not.
        Assert.True(Jumps(girl));
        Assert.False(Jumps(girl));
    }

    [Fact]
    public void WalkAndJump_TheBoyAndTheRunnersMoveByTheSameRules()
    {
        GameObject boy = null, runner = null, runner2 = null;
        Game_UI_logic.skill_jump_double = false;
        Open("game_-4", () =>
        {
            boy = Body<BoyMove>("boy", "boyplayer");
            runner = Body<autoMove>("runner");
            Add<hava_jump_twice_skill>(Obj("skill"));
        });
        EngineHost.Step();
        // hava_jump_twice_skill grants the skill on the first step, and the runner is hidden in
        // game_-4.
        Assert.True(Game_UI_logic.skill_jump_double);
        Assert.False(runner.activeSelf);
        Tap(KeyCode.D, 10);
        // The boy walks at the girl's 0.04 per step.
        Assert.Equal(0.4f, X(boy), 4);
        Assert.True(Jumps(boy));
        Assert.True(Jumps(boy));
        Assert.False(Jumps(boy));

        // Initial resets the game's statics, so the runners below start without the skill.
        Game_UI_logic.Initial();
        Open("bad_end", () => { runner = Body<autoMove>("runner"); runner2 = Body<autoMove2>("runner2"); });
        EngineHost.Step(10);
        Assert.Equal(0.4f, X(runner), 4);
        // Over 10 steps the runner moves 0.04 per step and runner2 moves 0.022 per step.
        Assert.Equal(0.22f, X(runner2), 4);
        Assert.True(Jumps(runner, KeyCode.I));
        // Without the skill, the runner (which jumps on I) jumps only once.
        Assert.False(Jumps(runner, KeyCode.I));
        Assert.True(Jumps(runner2, KeyCode.W));
        EngineHost.Step(110);
        Game_UI_logic.control_player_jump = 1;
        EngineHost.Step(2);
        // Once runner2 has landed, the touch jump value 1 makes it jump, and the value is then set
        // to -1 so it acts only once.
        Assert.True(runner2.GetComponent<CharacterController>().velocity.y > 4.7f);
        Assert.Equal(-1, Game_UI_logic.control_player_jump);
    }

    [Fact]
    public void AnimationState_KeysAndStandingSetAnimStateAndTheFireflyTrailsBehindHer()
    {
        GameObject girl = null, firefly = null, particle = null;
        Open("game_01", () =>
        {
            girl = TheGirl();
            particle = Obj("jump particle", "Untagged", girl.transform);
            girl.GetComponent<NewGirl>().g1 = particle;
            firefly = Firefly(girl, 50);
        });
        EngineHost.Step();
        // Standing still, the girl's animState is 0.9.
        Assert.Equal(0.9f, AnimState(girl));

        EngineHost.Press(KeyCode.D);
        EngineHost.Step(2);
        Assert.Equal(0f, AnimState(girl));
        // Walking right gives animState 0 and the firefly trails one unit to her left. Walking
        // left gives 0.5 and puts it one unit to her right.
        Assert.Equal(-1f, X(firefly) - X(girl), 4);
        EngineHost.Release(KeyCode.D);
        EngineHost.Step(2);
        Assert.Equal(0.9f, AnimState(girl));
        EngineHost.Press(KeyCode.A);
        EngineHost.Step(2);
        Assert.Equal(0.5f, AnimState(girl));
        Assert.Equal(1f, X(firefly) - X(girl), 4);
        EngineHost.Release(KeyCode.A);
        EngineHost.Step(2);
        // Stopping after walking left gives 0.3. Stopping after walking right gave 0.9.
        Assert.Equal(0.3f, AnimState(girl));

        EngineHost.SetState(girl.GetComponent<Animator>(), "faceToLeft");
        EngineHost.Step(140);
        Assert.Equal(0.3f, AnimState(girl));
        // With the animator in faceToLeft, animState stays 0.3 for 140 steps and turns 0.1 within
        // the next 20. That is between 2.8 and 3.2 seconds.
        EngineHost.Step(20);
        Assert.Equal(0.1f, AnimState(girl));
        EngineHost.SetState(girl.GetComponent<Animator>(), "idle");
        EngineHost.Step(10);
        EngineHost.Press(KeyCode.A);
        EngineHost.Step(2);
        // Coming back from idle, walking left gives 0.5 again.
        Assert.Equal(0.5f, AnimState(girl));
        EngineHost.Release(KeyCode.A);

        girl.SendMessage("open_jump_particle");
        // The message leaves the jump particle inactive.
        Assert.False(particle.activeSelf);
    }

    [Fact]
    public void AnimationState_TheTouchTurnAndItsReleaseForTheGirlAndTheBoysAnimatorController()
    {
        GameObject girl = null, boy = null;
        Open("game_01", () => girl = TheGirl());
        // Stick right, released, left, released give the same values as the keys: 0, 0.9, 0.5,
        // 0.3.
        Assert.Equal(new[] { 0f, 0.9f, 0.5f, 0.3f }, TouchTurns(() => AnimState(girl)));
        // The last release set control_taiqi to 1, yet it reads 0 afterwards, so the girl's code
        // has cleared it.
        Assert.Equal(0, Game_UI_logic.control_taiqi);

        Open("game_-4", () => { boy = Obj("boy", "boyplayer"); Add<Animator>(boy); Add<AnimatorController>(boy); });
        Animator a = boy.GetComponent<Animator>();
        // The boy's AnimatorController gives aniState 2, 0, 3, 1 for the same four stick states. A
        // D key press gives 0.
        Assert.Equal(new[] { 2f, 0f, 3f, 1f }, TouchTurns(() => a.GetInteger("aniState")));
        Tap(KeyCode.D);
        Assert.Equal(0, a.GetInteger("aniState"));
    }

    [Fact]
    public void FormSwitch_LeftCtrlSwapsFormsReturningCostsALightAndTheHudFollows()
    {
        GameObject normal = null, icon = null, glow = null;
        Renderer secret = null;
        Text tip = null;
        Open("game_01", () =>
        {
            Add<controllerChange>(Obj("manager"));
            normal = Obj("girl icon");
            icon = Obj("firefly icon");
            Add<UI_change_logic>(Obj("status"), u => { u.normal = normal; u.firefly = icon; });
            glow = Obj("glow");
            Add<firefly_open_particle>(Obj("particles"), p => { p.g1 = glow; p.g2 = Obj("glow2"); p.cntvalue_zero = Obj("zero"); p.cntvalue_zero2 = Obj("zero2"); });
            secret = Add<Renderer>(Obj("secret"));
            Add<isAppear>(secret.gameObject, i => i.renderers = new[] { secret });
            tip = Add<Text>(Obj("tip"));
            Add<talteria_uitip_logic>(tip.gameObject);
        });
        EngineHost.Step();
        // In girl form the girl icon shows, while the firefly icon, the glow and the secret
        // renderer stay off.
        Assert.True(normal.activeSelf && !icon.activeSelf && !glow.activeSelf && !secret.enabled);

        Tap(KeyCode.LeftControl);
        Assert.Equal(Charactor.firefly, Data.currentCharactor);
        Assert.Equal(1, Game_UI_logic.pointlizi_cnt);
        // Becoming the firefly leaves one light, swaps the icons, turns on the glow and shows the
        // secret renderer, and the tip stays empty.
        Assert.True(!normal.activeSelf && icon.activeSelf && glow.activeSelf && secret.enabled);
        Assert.Equal("", tip.text);

        Tap(KeyCode.LeftControl);
        Assert.Equal(Charactor.girl, Data.currentCharactor);
        // Returning to girl form drops the count to 0 and the tip shows a text.
        Assert.Equal(0, Game_UI_logic.pointlizi_cnt);
        Assert.True(normal.activeSelf && !icon.activeSelf && !glow.activeSelf && !secret.enabled);
        Assert.NotEqual("", tip.text);

        Tap(KeyCode.LeftControl);
        Tap(KeyCode.LeftControl);
        // With no light left, two taps end in firefly form, so one of the two taps switched
        // nothing.
        Assert.Equal(Charactor.firefly, Data.currentCharactor);
    }

    [Fact]
    public void FormSwitch_TouchCtrlPaysOnlyToBecomeTheFireflyAndNothingSwitchesWithoutTheSkill()
    {
        EasyButton ctrl = null;
        GameObject hudIcon = null, toFly = null, toGirl = null;
        Open("game_01", () =>
        {
            Add<controllerChange>(Obj("manager"));
            ctrl = Button<Android_enter_Ctrl>("Ctrl", "ctrl", "ctrlup");
            Add<Find_ui_Ctrl>(ctrl.gameObject);
            hudIcon = Obj("ctrl icon");
            Add<is_have_firefly>(Obj("hud"), h => h.g1 = hudIcon);
            toFly = Obj("girltofly");
            toGirl = Obj("flytofly");
            Add<girl_open_particle>(Obj("girl"), p => { p.g1 = Obj("g1"); p.g2 = Obj("g2"); p.girltofly = toFly; p.flytofly = toGirl; p.fly_tr = Obj("firefly").transform; });
        });
        EngineHost.Step();
        Push(ctrl);
        EngineHost.Step();
        Assert.Equal(Charactor.firefly, Data.currentCharactor);
        // By touch, switching to the firefly brings the count to 0 and shows the girl-to-firefly
        // particle alone.
        Assert.Equal(0, Game_UI_logic.pointlizi_cnt);
        Assert.True(toFly.activeSelf && !toGirl.activeSelf);
        Push(ctrl);
        EngineHost.Step();
        Assert.Equal(Charactor.girl, Data.currentCharactor);
        Assert.True(!toFly.activeSelf && toGirl.activeSelf);
        Push(ctrl);
        // A third push, with no light left, leaves her a girl.
        Assert.Equal(Charactor.girl, Data.currentCharactor);

        Game_UI_logic.pointlizi_cnt = 5;
        Game_UI_logic.skill_firefly_have = false;
        EngineHost.Step();
        // Without the firefly skill the HUD icon is hidden. Even with 5 lights, neither the Ctrl
        // key nor the touch button switches form.
        Assert.False(hudIcon.activeSelf);
        Tap(KeyCode.LeftControl);
        Push(ctrl);
        Assert.Equal(Charactor.girl, Data.currentCharactor);
    }

    [Fact]
    public void FireflyFlight_KeysAndStickFlyOnlyTheFireflyFormAndTheFearLineShrinksThenSnapsBack()
    {
        GameObject girl = null, firefly = null;
        Transform line = null;
        Open("game_01", () =>
        {
            girl = Obj("girl", "Player");
            Add<Animator>(girl);
            firefly = Firefly(girl, 0);
            line = Obj("line", "AfraidLine").transform;
            Add<AfraidLineManager>(Obj("fear"), m => { m.girl = girl.transform; m.firefly = firefly.transform; });
        });
        Tap(KeyCode.D, 10);
        Game_UI_logic.control_float_firefly_turn = 1;
        EngineHost.Step(5);
        Game_UI_logic.control_float_firefly_turn = 0;
        EngineHost.Step();
        // In girl form, neither the keys nor the float turn move the firefly from (1,1,0).
        Assert.Equal(new Vector3(1, 1, 0), firefly.transform.position);

        Data.currentCharactor = Charactor.firefly;
        Tap(KeyCode.D, 10);
        // In firefly form, ten D taps move it 0.02 to the right.
        Assert.Equal(1.02f, X(firefly), 4);
        Game_UI_logic.control_float_firefly_turn = 0.29f;
        EngineHost.Step(5);
        // A float turn of 0.29 falls inside the dead zone and moves nothing.
        Assert.Equal(1.02f, X(firefly), 4);
        Game_UI_logic.control_float_firefly_turn = 1;
        EngineHost.Step(250);
        Game_UI_logic.control_float_firefly_turn = 0;
        EngineHost.Step();
        // A full float turn for 250 steps adds 25 (0.1 per step), so 1.02 + 25 = 26.02. While she
        // is the firefly, the line stays at full scale 1.
        Assert.Equal(26.02f, X(firefly), 3);
        Assert.Equal(1f, line.localScale.x);

        Data.currentCharactor = Charactor.girl;
        EngineHost.Step();
        float d0 = System.MathF.Sqrt(2), max = 24 * d0;
        // The scale is 1 at distance √2 and 0 at 24√2 ≈ 33.94. With the firefly near (26.02,1,0)
        // and the girl at the origin, that gives about (33.94 − 26.04) / 32.53 ≈ 0.24.
        float scale = (max - Vector3.Distance(girl.transform.position, firefly.transform.position)) / (max - d0);
        Assert.Equal(scale, line.localScale.x, 4);
        EngineHost.Step(100);
        // 100 more steps take off 0.3 × 2 × 0.02 = 0.012.
        Assert.Equal(scale - 0.3f * 2 * 0.02f, line.localScale.x, 4);
        EngineHost.Step(4000);   // time alone brings the line to zero
        // At 0.012 per 100 steps, the ≈0.24 runs out after about 2000 steps. The firefly then
        // snaps back to (1,1,0) and the line returns to 1.
        Assert.Equal(new Vector3(1, 1, 0), firefly.transform.position);
        Assert.Equal(1f, line.localScale.x, 4);
    }

    [Fact]
    public void FireflyTalk_ASentenceShowsAfterTheIntervalMirroredForItsDurationButNotInFireflyForm()
    {
        Animator face = null;
        GameObject bubble = null;
        TextMesh text = null;
        Open("game_01", () =>
        {
            face = Add<Animator>(Obj("firefly", "firefly"));
            bubble = Obj("bubble");
            text = Add<TextMesh>(Obj("text", "Untagged", bubble.transform));
            Add<SentenceManager>(Obj("talk"), s => { s.firefly = face; s.sentence = bubble.transform; s.text = text; });
        });
        EngineHost.Step(640);
        // No sentence within 640 steps (12.8 s). One shows by step 660 (13.2 s), split over lines.
        Assert.False(bubble.activeSelf);
        EngineHost.Step(20);
        Assert.True(bubble.activeSelf);
        Assert.Contains("\n", text.text);
        // The text is mirrored (scale x −1) until faceToState is set to 1, and then turns back to
        // 1.
        Assert.Equal(-1f, text.transform.localScale.x);
        face.SetInteger("faceToState", 1);
        EngineHost.Step();
        Assert.Equal(1f, text.transform.localScale.x);
        EngineHost.Step(250);
        Assert.False(bubble.activeSelf);
        // After 250 more steps (5 s) the bubble hides and its text is cleared.
        Assert.Equal("", text.text);

        Data.currentCharactor = Charactor.firefly;
        EngineHost.Step(1000);
        // In firefly form no sentence shows in 1000 steps.
        Assert.False(bubble.activeSelf);
    }

    [Fact]
    public void TouchControls_TheStickWalksTheGirlAndFliesTheFireflyAndTheButtonsJumpAndSwitch()
    {
        GameObject girl = null, firefly = null;
        EasyJoystick girlStick = null, flyStick = null;
        EasyButton taiqi = null, jump = null, ctrl = null;
        Open("game_01", () =>
        {
            girl = TheGirl();
            firefly = Firefly(girl, 0);
            girlStick = Add<EasyJoystick>(Obj("girl stick"));
            flyStick = Add<EasyJoystick>(Obj("firefly stick"));
            Add<Android_Move_girl>(Obj("touch"), m => { m.control_Player_move = girlStick.gameObject; m.control_Firefly_move = flyStick.gameObject; });
            taiqi = Button<Android_taiqi>("stick area", "taiqi", "taiqiup");
            jump = Button<Android_enter_Jump>("Jump", "jump");
            ctrl = Button<Android_enter_Ctrl>("Ctrl", "ctrl");
        });
        EngineHost.Step();
        // Girl form shows only the girl's stick.
        Assert.True(girlStick.gameObject.activeSelf && !flyStick.gameObject.activeSelf);
        EngineHost.PressButton(taiqi);
        EngineHost.MoveStick(girlStick, new Vector2(0.5f, 0.9f));
        EngineHost.Step(11);
        EngineHost.MoveStick(girlStick, new Vector2(0, 0));
        EngineHost.ReleaseButton(taiqi);
        EngineHost.Step(5);
        // Holding the stick area with the stick at x 0.5 for 11 steps walks 11 × 0.04 = 0.44.
        // After the release she stays put and stands at 0.9.
        Assert.Equal(0.44f, X(girl), 4);
        Assert.Equal(0.9f, AnimState(girl));

        Push(jump);
        EngineHost.Step(2);
        Assert.True(girl.GetComponent<CharacterController>().velocity.y > 4.7f);

        Push(ctrl);
        EngineHost.Step();
        // The Ctrl push swaps the sticks for firefly form.
        Assert.True(!girlStick.gameObject.activeSelf && flyStick.gameObject.activeSelf);
        Vector3 from = firefly.transform.position;
        EngineHost.MoveStick(flyStick, new Vector2(-0.5f, 0.5f));
        EngineHost.Step(11);
        // Over these 11 steps the firefly stick moves it by exactly the stick vector.
        Assert.Equal(from + new Vector3(-0.5f, 0.5f, 0), firefly.transform.position);
    }

    [Fact]
    public void TouchControls_TheStickDeadZoneAndEachButtonsControlValue()
    {
        EasyJoystick stick = null;
        EasyButton f = null, q = null, m = null, esc = null, jump2 = null, taiqi = null;
        Open("game_01", () =>
        {
            stick = Add<EasyJoystick>(Obj("stick"));
            Add<Android_Move_girl>(Obj("touch"), a => { a.control_Player_move = stick.gameObject; a.control_Firefly_move = Obj("firefly stick"); });
            f = Button<Android_enter_F>("F", "F", "fup");
            q = Button<Android_enter_Q>("Q", "Q", "Qout");
            m = Button<Android_enter_M>("M", "", "mapup");
            esc = Button<Android_enter_Esc>("Esc", "ESC");
            jump2 = Button<Android_jump2>("Jump (2)", "jump");
            taiqi = Button<Android_taiqi>("stick area", "taiqi", "taiqiup");
        });
        EngineHost.MoveStick(stick, new Vector2(0.5f, 0));
        EngineHost.MoveStick(stick, new Vector2(0.2f, 0));
        // A stick x of 0.2 is inside the dead zone and resets the turn to 0. An x of −0.5 gives
        // −1.
        Assert.Equal(0, Game_UI_logic.control_player_turn);
        EngineHost.MoveStick(stick, new Vector2(-0.5f, 0));
        Assert.Equal(-1, Game_UI_logic.control_player_turn);
        Game_UI_logic.control_player_status = 1;
        EngineHost.MoveStick(stick, new Vector2(0.1f, -0.6f));
        // With control_player_status 1 the stick drives the firefly. x 0.1 gives no turn, y −0.6
        // gives up-down −1 with the raw −0.6 kept, and the player turn keeps its −1.
        Assert.Equal(new[] { 0, -1, -1 }, new[] { Game_UI_logic.control_firefly_turn, Game_UI_logic.control_firefly_updown, Game_UI_logic.control_player_turn });
        Assert.Equal(-0.6f, Game_UI_logic.control_float_firefly_updown);

        EngineHost.PressButton(f);
        Assert.Equal(1, Game_UI_logic.control_player_F);
        EngineHost.ReleaseButton(f);
        EngineHost.PressButton(q);
        Assert.Equal(1, Game_UI_logic.control_player_Q);
        EngineHost.ReleaseButton(q);
        Push(m);
        Push(esc);
        Push(jump2);
        Push(taiqi);
        // F and Q go to −1 on release. Map, Esc, the second jump and the stick area read 1 after
        // their pushes. The firefly up-down and the player turn are back at 0.
        Assert.Equal(new[] { -1, -1, 1, 1, 1, 1, 0, 0 }, new[] { Game_UI_logic.control_player_F, Game_UI_logic.control_player_Q,
            Game_UI_logic.control_game_maps, Game_UI_logic.control_game_ESC, Game_UI_logic.control_player_jump2, Game_UI_logic.control_taiqi,
            Game_UI_logic.control_firefly_updown, Game_UI_logic.control_player_turn });
        EngineHost.PressButton(taiqi);
        // Pressing the stick area sets control_taiqi back to 0.
        Assert.Equal(0, Game_UI_logic.control_taiqi);
    }

    [Fact]
    public void TouchControls_ButtonsAreDisabledWithoutTheirSkillLightOrPlaceAndThenSendNothing()
    {
        EasyButton ctrl = null, q = null, map = null, f = null, f1 = null, end2 = null;
        GameObject door = null, girl = null;
        Open("game_01", () =>
        {
            ctrl = Button<Find_ui_Ctrl>("Ctrl", "");
            q = Button<Android_enter_Q>("Q", "Q");
            Add<Find_ui_Q>(q.gameObject);
            map = Button<Find_ui_map>("M", "");
            f = Button<Android_enter_F>("F", "F");
            f1 = Button<Android_enter_F>("F (1)", "F");
            end2 = Button<Android_jump2>("Jump (2)", "jump");
            Button<Android_jump2>("Jump (3)", "jump");
            Add<badend_ui>(Obj("bad end"));
            door = Obj("door");
            Add<find_uiF>(door);
            girl = Obj("girl", "Player");
            Add<Collider>(girl);
        });
        EngineHost.Step();
        // At the start, Ctrl, Q and map are enabled, and the Jump (2) button is disabled.
        Assert.True(ctrl.enable && q.enable && map.enable);
        Assert.False(end2.enable);
        Game_UI_logic.pointlizi_cnt = 0;
        Game_UI_logic.skill_shadow_have = false;
        Game_UI_logic.skill_map_use = false;
        EngineHost.Step();
        // No light, no shadow skill and no map skill disable all three buttons. Pushing a disabled
        // button writes nothing.
        Assert.False(ctrl.enable || q.enable || map.enable);
        Push(q);
        Push(end2);
        Assert.Equal(0, Game_UI_logic.control_player_Q);
        Assert.Equal(0, Game_UI_logic.control_player_jump2);
        Game_UI_logic.pointlizi_cnt = 1;
        EngineHost.Step();
        // One light is enough to enable Ctrl again.
        Assert.True(ctrl.enable);

        Touch(door, girl, "OnTriggerExit");
        // Leaving the door's trigger disables both F buttons, and a push then writes nothing.
        // Entering the trigger enables them again.
        Assert.False(f.enable || f1.enable);
        Push(f);
        Assert.Equal(0, Game_UI_logic.control_player_F);
        Touch(door, girl);
        Assert.True(f.enable && f1.enable);
    }
}
