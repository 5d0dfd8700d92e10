/*
 * Drives scene behaviours through a simulated engine host. Each test builds objects with Obj and
 * Add, advances frames with Step, applies input with Press, Release, Tap and the button helpers,
 * and delivers trigger messages with Touch. Game_UI_logic.pointlizi_cnt and other static fields
 * are shared between tests, so each test assigns the values it relies on before stepping. Girl and
 * PressF are common setup, and Turned turns a rotation back into degrees.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.EngineHost;

public class SceneryTests : GameTest
{
    /// <summary>
    /// Builds a "girl" object with the Player argument and a CharacterController at (x, 0, 0), so
    /// tests can place her before anything reads her position.
    /// </summary>
    static GameObject Girl(float x = 0)
    {
        GameObject girl = Obj("girl", "Player");
        girl.transform.position = new Vector3(x, 0, 0);
        Add<CharacterController>(girl);
        return girl;
    }

    // F pressed while "who" stays in the zone, as physics sends OnTriggerStay each frame.
    static void PressF(GameObject zone, GameObject who)
    {
        // F is released before the step, so only the stay message sees the key held.
        Press(KeyCode.F);
        Touch(zone, who, "OnTriggerStay");
        Release(KeyCode.F);
        Step();
    }

    /// <summary>
    /// For a rotation purely about z, the quaternion holds z = sin(θ/2) and w = cos(θ/2), so Atan2
    /// yields θ/2 in radians and multiplying by 360/π gives θ in degrees. For example, 90° gives z
    /// = w ≈ 0.7071, Atan2 = π/4, and the result is 90. Results lie in (-360, 360].
    /// </summary>
    static float Turned(GameObject g) { return (float)(Math.Atan2(g.transform.rotation.z, g.transform.rotation.w) * 360 / Math.PI); }

    [Fact]
    public void NpcShop_WithTenLightFBuysOnceAndLessShowsTheRefusal()
    {
        GameObject girl = Girl(), npc = Obj("npc");
        GameObject[] tips = { Obj("offer"), Obj("bought"), Obj("refused") };
        tips[1].SetActive(false);
        tips[2].SetActive(false);
        Add<NPC_trigger>(npc, n => { n.npctip = tips[0]; n.npctip2 = tips[1]; n.npctip3 = tips[2]; });
        Step();
        // Nine light is one short of the ten the test name gives as the price.
        Game_UI_logic.pointlizi_cnt = 9;
        Touch(npc, girl);
        Assert.Equal(new[] { true, false, false }, tips.Select(t => t.activeSelf));
        // With F flagged and only nine light, the stay message is expected to reset the flag to
        // -1, keep the count and swap the offer tip for the refusal tip.
        Game_UI_logic.control_player_F = 1;
        Touch(npc, girl, "OnTriggerStay");
        Assert.Equal((9, -1), (Game_UI_logic.pointlizi_cnt, Game_UI_logic.control_player_F));
        Assert.Equal(new[] { false, false, true }, tips.Select(t => t.activeSelf));

        // With ten light, one F press spends all ten, leaving 0, and shows the bought tip in place
        // of the offer.
        Game_UI_logic.pointlizi_cnt = 10;
        PressF(npc, girl);
        Assert.Equal(0, Game_UI_logic.pointlizi_cnt);
        Assert.True(tips[1].activeSelf && !tips[0].activeSelf);
        // The second purchase at ten light must not charge. Leaving and re-entering the zone
        // brings back the bought tip rather than the offer.
        Game_UI_logic.pointlizi_cnt = 10;
        PressF(npc, girl);
        Touch(npc, girl, "OnTriggerExit");
        Touch(npc, girl);
        Assert.Equal(10, Game_UI_logic.pointlizi_cnt);
        Assert.Equal(new[] { false, true, false }, tips.Select(t => t.activeSelf));
    }

    [Fact]
    public void ShadowSkill_QLeavesTheShadowForTwoLightAndReleasingBringsHerBack()
    {
        GameObject girl = Girl(1), shadow = Obj("shadow");
        shadow.SetActive(false);
        Add<shadow_move>(Obj("skill"), s => { s.tr1 = girl.transform; s.creat_shadow = shadow; });
        // Q spends two of the three light, leaving 1, and drops the shadow where the girl stood at
        // x = 1.
        Game_UI_logic.pointlizi_cnt = 3;
        Press(KeyCode.Q);
        Step();
        Assert.True(shadow.activeSelf && shadow.transform.position == new Vector3(1, 0, 0));
        Assert.Equal(1, Game_UI_logic.pointlizi_cnt);
        // The girl moves away while Q is held. Releasing Q returns her to the shadow's spot and
        // hides the shadow.
        girl.transform.position = new Vector3(4, 0, 0);
        Release(KeyCode.Q);
        Step();
        Assert.Equal(new Vector3(1, 0, 0), girl.transform.position);
        Assert.False(shadow.activeSelf);

        // With only one light left the skill is refused: no shadow appears, the count stays 1 and
        // she is not pulled back.
        girl.transform.position = new Vector3(4, 0, 0);
        Tap(KeyCode.Q);
        Assert.False(shadow.activeSelf);
        Assert.Equal((1, new Vector3(4, 0, 0)), (Game_UI_logic.pointlizi_cnt, girl.transform.position));

        GameObject touchQ = Obj("touch Q");
        Add<Android_enter_Q>(touchQ);
        // The touch button routes its down, held and up events to the Q, Qkeep and Qout methods on
        // the same object. This path charges 5 down to 3 and leaves the shadow at x = 4 while the
        // girl walks on to 6.
        EasyButton q = Add<EasyButton>(touchQ, b => { b.receiverGameObject = touchQ; b.downMethodName = "Q"; b.pressMethodName = "Qkeep"; b.upMethodName = "Qout"; });
        Game_UI_logic.pointlizi_cnt = 5;
        PressButton(q);
        Step();
        girl.transform.position = new Vector3(6, 0, 0);
        Step(5);
        Assert.Equal((3, new Vector3(4, 0, 0)), (Game_UI_logic.pointlizi_cnt, shadow.transform.position));
        ReleaseButton(q);
        Step();
        Assert.Equal(new Vector3(4, 0, 0), girl.transform.position);
        Assert.False(shadow.activeSelf);
    }

    [Fact]
    public void MovingScenery_ThePlatformShuttlesAndPublishesItsStep()
    {
        GameObject girl = Girl(), platform = Obj("platform");
        platform.transform.position = new Vector3(5, 5, 0);
        // The expected values tie together. Ten steps reach x = 0.5, which matches the published
        // per-step move of 0.05. Twenty more steps end at 0.55 with the step negated, so the
        // platform has turned back in between.
        Add<talteria_cube_move_by_lizi_logic>(platform, p => { p.finalPos = new Vector3(1, 0, 0); p.speed = 6; });
        Add<SetOnPlatform>(platform);
        Step(10);
        Assert.Equal(0.5f, platform.transform.position.x, 3);
        Assert.Equal(new Vector3(0.05f, 0, 0), talteria_cube_move_by_lizi_logic.PlatformSpeed);
        Step(20);
        Assert.Equal(0.55f, platform.transform.position.x, 3);
        Assert.Equal(new Vector3(-0.05f, 0, 0), talteria_cube_move_by_lizi_logic.PlatformSpeed);
        // Staying on the platform sets the shared OnPlatform flag, and exiting clears it.
        Touch(platform, girl, "OnTriggerStay");
        Assert.True(NewGirlControl.OnPlatform);
        Touch(platform, girl, "OnTriggerExit");
        Assert.False(NewGirlControl.OnPlatform);
    }

    [Fact]
    public void MovingScenery_WaypointsLoopAndSpinnersTurnByTheirRate()
    {
        GameObject path = Obj("path"), cube = Obj("cube");
        // The path's two children, at (1,0,0) and then (1,1,0), are the waypoints the cube travels
        // between.
        Obj("a", parent: path.transform).transform.position = new Vector3(1, 0, 0);
        Obj("b", parent: path.transform).transform.position = new Vector3(1, 1, 0);
        Add<WayPoints>(path);
        Add<Move>(cube, m => m.speed = 5);
        Game_UI_logic.pointlizi_cnt = 3;
        var spinners = new (Func<GameObject, Component> add, float rate)[]
        {
            (g => Add<rotale>(g), 40), (g => Add<rotale1>(g), 5), (g => Add<rotate2>(g), -20),
            (g => Add<anto_rotale>(g), 40), (g => Add<anto_rotale>(g, a => a.control_point_particle_rotale_flag = true), 120),
        };
        // Each spinner gets its own object, and its index matches the rate it is checked against
        // later.
        GameObject[] spins = spinners.Select(s => { GameObject g = Obj("spin"); s.add(g); return g; }).ToArray();
        // After 19 steps the cube is near the second waypoint. One more step puts it back exactly
        // on the first, which shows the route loops.
        Step(19);
        Assert.True(cube.transform.position.y > 0.85f);
        Step();
        Assert.Equal(new Vector3(1, 0, 0), cube.transform.position);
        Step(30);
        // The run totals 50 steps, and each spinner's angle about z must equal its listed rate to
        // one decimal place.
        for (int i = 0; i < spins.Length; i++) Assert.Equal(spinners[i].rate, Turned(spins[i]), 1);
    }

    [Fact]
    public void MovingScenery_PropsSinkTurnForTheFireflyPickOneAndMaskTheGirl()
    {
        GameObject girl = Girl(), firefly = Obj("firefly", "firefly"), drop = Obj("drop"), tip = Obj("tip"), zone = Obj("zone"), wall = Obj("wall");
        GameObject mask = Obj("mask"), one = Obj("one"), two = Obj("two");
        Add<Collider>(firefly);
        Add<drop_by_pos>(drop);
        Renderer shown = Add<Renderer>(tip, r => r.enabled = false);
        Add<Animator>(tip);
        Add<wallAction>(zone, w => w.tip = tip);
        wall.transform.rotation = Quaternion.Euler(90, 0, 0);
        Add<wallRotate>(wall);
        MeshRenderer mesh = Add<MeshRenderer>(mask);
        Add<talteria_mask_logic>(mask);
        Add<watch_random>(Obj("pick"), w => { w.g1 = one; w.g2 = two; });
        Step(5);
        // The drop stays at y = 0 while the girl is at x = 0. Moving her to 2.5 lets three steps
        // sink it to -0.3.
        Assert.Equal(0f, drop.transform.position.y);
        // The random pick must leave exactly one of the two objects active.
        Assert.NotEqual(one.activeSelf, two.activeSelf);
        girl.transform.position = new Vector3(2.5f, 0, 0);
        Step(3);
        Assert.Equal(-0.3f, drop.transform.position.y, 4);

        Touch(zone, firefly);
        Assert.True(shown.enabled);
        // The first F press happens under the default current character and must leave the wall
        // up. Only after switching to the firefly does F lower it.
        PressF(zone, firefly);
        Assert.False(wallRotate.wallDown);
        Data.currentCharactor = Charactor.firefly;
        PressF(zone, firefly);
        Touch(zone, firefly, "OnTriggerExit");
        Assert.True(wallRotate.wallDown && !shown.enabled);
        Step(300);
        Assert.False(wallRotate.wallDown);
        // The wall started at 90° about x, where the quaternion x is about 0.707. After 300 steps
        // it reads 0.47–0.48 and wallDown has cleared again.
        Assert.InRange(wall.transform.rotation.x, 0.47f, 0.48f);

        // Standing in the mask zone hides its mesh, and exiting shows it again.
        Touch(mask, girl, "OnTriggerStay");
        Assert.False(mesh.enabled);
        Touch(mask, girl, "OnTriggerExit");
        Assert.True(mesh.enabled);
    }

    [Fact]
    public void MovingScenery_PropsDriftRiseFollowGlowFaceTheCameraAndExpire()
    {
        GameObject cam = Obj("camera", "MainCamera"), sky = Obj("sky"), top = Obj("top"), gone = Obj("gone");
        Add<Camera>(cam).transform.rotation = Quaternion.Euler(0, 30, 0);
        cam.transform.position = new Vector3(7, 0, 0);
        sky.transform.position = new Vector3(0, 3, 4);
        top.transform.position = Vector3.up;
        Add<FixSky>(sky, f => f.c = cam);
        Renderer lit = Add<Renderer>(Obj("glow"));
        Add<UpdataGI>(lit.gameObject);
        Transform rise = Add<developer_logic>(Obj("rise")).transform, board = Add<BillBoard>(Obj("board")).transform;
        Transform text = Add<text_logic>(Obj("text"), t => { t.transf = top.transform; t.speed = 0.3f; }).transform;
        Add<distory>(gone, d => d.dis_time = 0.5f);
        Transform[] drifters =
        {
            Add<talteria_antu_move_logic>(Obj("d"), d => d.move_r_length = 0.015f).transform,
            Add<talteria_antu_move_logic1>(Obj("d"), d => d.move_r_length = 0.015f).transform,
            Add<talteria_antu_move_logic2>(Obj("d"), d => d.move_r_length = 0.015f).transform,
        };
        Step(10);
        // The sky takes the camera's x of 7 and keeps its own y and z of 3 and 4.
        Assert.Equal(new Vector3(7, 3, 4), sky.transform.position);
        Assert.Equal(0.132f, lit.material.GetColor("_EmissionColor").g, 3);
        Assert.Equal(3.5f, rise.position.y, 3);
        Assert.Equal(1.2f, text.position.y, 3);
        // The bool test on gone stays true after 10 steps, within its 0.5 lifetime. The billboard
        // must match the camera's 30° yaw.
        Assert.True(gone && cam.transform.rotation.Equals(board.rotation));
        float[] reach = new float[3];
        for (int i = 0; i < 500; i++)
        {
            Step();
            // Each drifter's reach is the largest absolute x or y it has reached over the 500
            // steps.
            for (int d = 0; d < 3; d++) reach[d] = Math.Max(reach[d], Math.Max(Math.Abs(drifters[d].position.x), Math.Abs(drifters[d].position.y)));
        }
        // By the end of the loop the destroyed object reads as false.
        Assert.False(gone);
        // Each drifter is configured with 0.015 and must peak at 0.01 on x or y. Its x and y
        // scales must together differ from 2 by 0.02.
        Assert.All(reach, r => Assert.Equal(0.01f, r, 4));
        Assert.All(drifters, d => Assert.Equal(0.02, Math.Abs(d.localScale.x + d.localScale.y - 2), 3));
    }
}
