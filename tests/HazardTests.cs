/*
 * Exercises pickups, hazards, monsters and shooters by building each scene by hand, sending
 * trigger messages in place of physics and stepping frames to check positions, statics and scene
 * loads. Girl() is the shared fixture: a Player-tagged girl grounded at height 0 whose Animator
 * "died" bool is read as the death signal, plus a separate firefly-tagged collider that tests find
 * by name. Every test inherits a fresh engine and restored statics from GameTest, so counters such
 * as Game_UI_logic.pointlizi_cnt and tables such as BornPoint.point can be set freely. Make is a
 * factory that adds one component, so a loop can run the same checks over sibling behaviours.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static UnityEngine.EngineHost;
using Make = System.Func<UnityEngine.GameObject, UnityEngine.Component>;

public class HazardTests : GameTest
{
    // The girl (on ground at height 0, at x) and her firefly as a level holds them.
    static GameObject Girl(float x = 0)
    {
        GameObject girl = Obj("girl", "Player");
        girl.transform.position = new Vector3(x, 0, 0);
        SetGround(Add<CharacterController>(girl), 0);
        Add<Animator>(girl);
        // The firefly is a root object, not the girl's child, and carries only a Collider so Touch
        // can pass it as the touching collider; tests reach it through GameObject.Find("firefly").
        Add<Collider>(Obj("firefly", "firefly"));
        return girl;
    }

    /// <summary>
    /// Death is read only from the Animator's "died" bool, which Animator.Rebind clears, as the
    /// awake-monster test relies on.
    /// </summary>
    static bool Died(GameObject girl) { return girl.GetComponent<Animator>().GetBool("died"); }
    static float X(GameObject g) { return g.transform.position.x; }

    [Fact]
    public void Collecting_ALightParticleAddsOneForTheGirlAndForTheFireflyOnlyInFireflyForm()
    {
        GameObject girl = Girl(), firefly = GameObject.Find("firefly");
        // The same checks run for both pickup variants; pointlizi_cnt and currentCharactor are set
        // again on each pass because they are statics that carry over from the previous pass.
        foreach (Make add in new Make[] { g => Add<point_lizi_get_logic>(g), g => Add<point_lizi_get_logic1>(g) })
        {
            Game_UI_logic.pointlizi_cnt = 0;
            Data.currentCharactor = Charactor.girl;
            // a is touched by the girl and b by the firefly; in girl form only the girl's touch
            // counts, so the expected tuple is count 1, a destroyed, b still alive.
            GameObject a = add(Obj("lizi")).gameObject, b = add(Obj("lizi")).gameObject;
            Touch(a, girl);
            Touch(b, firefly);
            Step();
            // (bool)a uses UnityEngine.Object's implicit conversion, which is false once the
            // object has been destroyed.
            Assert.Equal((1, false, true), (Game_UI_logic.pointlizi_cnt, (bool)a, (bool)b));
            // In firefly form the firefly's touch on b does count: the total goes from 1 to 2 and
            // b is destroyed.
            Data.currentCharactor = Charactor.firefly;
            Touch(b, firefly);
            Step();
            Assert.Equal((2, false), (Game_UI_logic.pointlizi_cnt, (bool)b));
        }
    }

    [Fact]
    public void Collecting_ParticlesFlyToANearGirlAndFruitGoesOnceItsSoundIsDone()
    {
        // near starts 1.5 units from the girl at x = 0 and far starts 3 units away.
        GameObject girl = Girl(), near = Obj("near"), far = Obj("far");
        near.transform.position = new Vector3(1.5f, 0, 0);
        far.transform.position = new Vector3(3, 0, 0);
        Add<liziMove>(near);
        Add<liziMove>(far);
        Data.currentCharactor = Charactor.firefly;
        Step();
        Data.currentCharactor = Charactor.girl;
        Step();
        Data.currentCharactor = Charactor.firefly;
        Step(9);
        // Across the form changes and nine further frames, near is expected to move from 1.5 to
        // 1.3 toward the girl while far stays at 3.
        Assert.Equal(1.3f, X(near), 4);
        Assert.Equal(3f, X(far));

        // For each fruit variant the firefly's touch in girl form must not start the sound; the
        // girl's touch does, the fruit is still alive with the sound playing 145 frames later and
        // is gone within 10 more.
        foreach (Make add in new Make[] { g => Add<audio_eat_logic>(g), g => Add<audio_eat_logic1>(g) })
        {
            GameObject fruit = Obj("fruit");
            AudioSource sound = Add<AudioSource>(fruit);
            add(fruit);
            // One step lets the new component run its first frame before any touch reaches it.
            Step();
            Data.currentCharactor = Charactor.girl;
            Touch(fruit, GameObject.Find("firefly"));
            Assert.False(sound.isPlaying);
            Touch(fruit, girl);
            Step(145);
            Assert.True(sound.isPlaying && fruit);
            Step(10);
            Assert.False(fruit);
        }
    }

    [Fact]
    public void Collecting_ChipsAndSkillsAreTakenOnceAndStayTaken()
    {
        // The skill statics are cleared first, so the asserts below can only pass if the pickups
        // themselves set them.
        Game_UI_logic.skill_firefly_have = Game_UI_logic.skill_map_fly = Game_UI_logic.skill_map_use = false;
        GameObject girl = null;
        GameObject[] icons = null;
        string[] pickups = { "chip1", "chip2", "chip3", "chip4", "chip5", "flyuse" };
        // girl and icons are assigned inside the builder, so each load of "cave" that runs it
        // replaces them; every icon starts hidden.
        Open("cave", () =>
        {
            girl = Girl();
            // Only chip1 to chip5 get an icon; flyuse has none.
            icons = pickups.Take(5).Select(n => Obj(n + "icon")).ToArray();
            foreach (GameObject i in icons) i.SetActive(false);
            Add<UI_look_chip_logic>(Obj("ui"), u => { u.chip01 = icons[0]; u.chip02 = icons[1]; u.chip03 = icons[2]; u.chip04 = icons[3]; u.chip05 = icons[4]; });
            Add<chip01_get_logic>(Obj("chip1"));
            Add<chip02_get_logic>(Obj("chip2"));
            Add<chip03_get_logic>(Obj("chip3"));
            Add<chip04_get_logic>(Obj("chip4"));
            Add<chip05_get_logic>(Obj("chip5"));
            Add<get_flyuse>(Obj("flyuse"));
            Add<Have_mapjump_skill>(Obj("mapjump"));
            Add<Have_mapuse_skill>(Obj("mapuse"));
        });
        // The girl touches every pickup within one frame; the check then needs the third chip's
        // icon shown and both map skills set.
        foreach (string p in pickups) Touch(GameObject.Find(p), girl);
        Step();
        Assert.True(icons[2].activeSelf && Game_UI_logic.skill_map_fly && Game_UI_logic.skill_map_use);

        // Reloading the same scene checks that pickups stay taken: after two frames every pickup
        // must be absent from the rebuilt scene and every chip icon shown.
        SceneManager.LoadScene("cave");
        Step(2);
        Assert.All(pickups, p => Assert.Null(GameObject.Find(p)));
        Assert.All(icons, i => Assert.True(i.activeSelf));

        // Have_shadow_skill and controlskill must each set skill_shadow_have within one frame of
        // being added, without any touch.
        foreach (Make add in new Make[] { g => Add<Have_shadow_skill>(g), g => Add<controlskill>(g) })
        {
            Game_UI_logic.skill_shadow_have = false;
            add(Obj("skill"));
            Step();
            Assert.True(Game_UI_logic.skill_shadow_have);
        }
    }

    [Fact]
    public void HazardsAndRespawn_EachHazardPlaysDiedThenPutsHerBackAndAGuardedOneIgnoresASecondHit()
    {
        GameObject girl = Girl();
        // Here Girl is the game's control component, not the fixture method of the same name; its
        // enabled state is checked after each respawn.
        Girl control = Add<Girl>(girl);
        // The expected back x of each hazard row matches one of these points, and makeGirlDeath
        // names "born" (x = 4) directly; Death2 takes its position as x = 5 without the table.
        BornPoint.point["game2_1_start"] = new Vector3(1, 0, 0);
        BornPoint.point["game03_1_startpoint"] = new Vector3(2, 0, 0);
        BornPoint.point["game03_start"] = new Vector3(3, 0, 0);
        BornPoint.point["born"] = new Vector3(4, 0, 0);
        // Each row gives how to add the hazard, how many frames its death lasts, the x she returns
        // to, whether a second touch during the death is ignored, and whether the hazard is moved
        // back to the origin afterwards.
        var hazards = new (Make add, int frames, float back, bool guarded, bool resets)[]
        {
            (g => Add<Danger>(g), 75, 1, true, true),
            (g => Add<Death>(g), 50, 1, false, true),
            (g => Add<girldeath3_1>(g), 50, 2, false, true),
            (g => Add<girl_death3_2>(g), 50, 3, false, true),
            (g => Add<makeGirlDeath>(g, m => m.BornPostion = "born"), 75, 4, true, false),
            (g => Add<Death2>(g, d => d.BornPos = new Vector3(5, 0, 0)), 75, 5, true, false),
        };
        Vector3 fallen = new Vector3(0, -3, 0);
        foreach (var (add, frames, back, guarded, resets) in hazards)
        {
            GameObject hazard = add(Obj("hazard")).gameObject;
            // A new CubeTrigger per row targets this hazard; its move flag is the row's resets
            // value, and the last assert expects the hazard at the origin when set and left where
            // the test dropped it otherwise.
            Add<CubeTrigger>(Obj("fall"), c => { c.danger = hazard; c.aim = new Vector3(0, -99, 0); c.speed = 0.01f; c.move = resets; });
            Step();
            hazard.transform.position = fallen;
            // She is moved to x = 9 before the touch so her position shows when the respawn
            // happens: for Danger, 65 frames after the touch she is still at 9 and 80 frames after
            // it she is at x = 1.
            girl.transform.position = new Vector3(9, 0, 0);
            Touch(hazard, girl);
            Assert.True(Died(girl));
            Step(frames - 10);
            // A guarded hazard is touched again 10 frames before its death ends; she must still
            // return on schedule, so that touch must neither restart nor prolong the death.
            if (guarded) Touch(hazard, girl);
            Assert.Equal(9, X(girl));
            Step(15);
            Assert.Equal(new Vector3(back, 0, 0), girl.transform.position);
            Assert.True(!Died(girl) && control.enabled && girl.GetComponent<CharacterController>().enabled);
            // Moving her to x = 9 again and waiting a full death length checks that the hazard
            // does not fire again without a new touch.
            girl.transform.position = new Vector3(9, 0, 0);
            Step(frames);
            Assert.Equal(9, X(girl));
            Assert.Equal(resets ? Vector3.zero : fallen, hazard.transform.position);
        }
    }

    [Fact]
    public void HazardsAndRespawn_AFallReloadsTheLevelThroughLoadingAndCostsTheFireflyLight()
    {
        GameObject girl = Girl(), pit = Obj("pit"), water = Obj("water");
        AudioSource sound = Add<AudioSource>(water);
        Add<audio_die_logic>(water);
        // With one light point banked, two firefly touches on the water in the same frame must
        // start the sound and leave the count at 0, not below it.
        Game_UI_logic.pointlizi_cnt = 1;
        Data.currentCharactor = Charactor.firefly;
        Step();
        Touch(water, GameObject.Find("firefly"));
        Touch(water, GameObject.Find("firefly"));
        Assert.True(sound.isPlaying);
        Assert.Equal(0, Game_UI_logic.pointlizi_cnt);

        // The pit reuses the sound variable for its own AudioSource.
        sound = Add<AudioSource>(pit);
        Add<die_in_scense>(pit, d => d.die_return_scense_name = "game_4_1");
        Step();
        Touch(pit, girl);
        Assert.True(sound.isPlaying && Died(girl));
        // The reload is delayed: 70 frames after the fall nothing is queued, and by 80
        // Globe.loadName holds "game_4_1" with the loading scene active.
        Step(70);
        Assert.Null(Globe.loadName);
        Step(10);
        Assert.Equal(("game_4_1", "load_scenes"), (Globe.loadName, Active));

        pit = Obj("pit");
        Add<die_in_scense>(pit, d => d.die_return_scense_name = "game_3_1");
        // A boyplayer-tagged collider takes a faster path: within one frame the target is queued
        // and the pit object itself is destroyed.
        Add<Collider>(Obj("boy", "boyplayer"));
        Step();
        Touch(pit, GameObject.Find("boy"));
        Step();
        Assert.Equal("game_3_1", Globe.loadName);
        Assert.False(pit);
    }

    [Fact]
    public void HazardsAndRespawn_TrapsFallVanishAndOpenForTheGirl()
    {
        GameObject girl = Girl(), cube = Obj("cube"), trap = Obj("trap"), zone = Obj("zone"), self = Obj("self"), gone = Obj("gone");
        GameObject up = Obj("up"), down = Obj("down"), tip = Obj("tip"), gate = Obj("gate"), fall = Obj("fall");
        cube.transform.position = new Vector3(0, 5, 0);
        // The cube starts hidden at y = 5; touching fall must enable its renderer and send it
        // toward the aim at y = 2.
        SpriteRenderer look = Add<SpriteRenderer>(cube, r => r.enabled = false);
        Add<CubeTrigger>(fall, c => { c.danger = cube; c.aim = new Vector3(0, 2, 0); c.speed = 0.5f; });
        Add<CubeDanger>(zone, c => c.trap = trap);
        Add<DestroyTrap>(zone, d => d.trap = gone);
        Add<trap01>(self);
        Add<DestroySelf>(trap);
        Add<Renderer>(tip);
        Add<Animator>(tip);
        Add<Open>(gate, o => { o.up = up; o.down = down; o.tip = tip; });
        Step();

        Touch(fall, girl);
        Assert.True(look.enabled);
        Step(20);
        // The cube only has to be near its aim after 20 frames, so the range allows 0.5 either
        // side of y = 2.
        Assert.InRange(cube.transform.position.y, 1.5f, 2.5f);

        Touch(self, girl);
        Touch(zone, girl);
        Step();
        // After one frame self must be destroyed and trap deactivated.
        Assert.False(self || trap.activeSelf);
        // gone must survive 100 frames of OnTriggerStay messages and be destroyed after the 101st.
        for (int i = 0; i < 100; i++) { Touch(zone, girl, "OnTriggerStay"); Step(); }
        Assert.True(gone);
        Touch(zone, girl, "OnTriggerStay");
        Step();
        Assert.False(gone);

        Touch(gate, girl);
        // F is pressed and left held while the gate runs: after 26 frames up is destroyed and down
        // still present, and 25 frames later down is gone too.
        Press(KeyCode.F);
        Step(26);
        Assert.True(!up && down);
        Step(25);
        Assert.False(down);
    }

    [Fact]
    public void MonstersAndShooters_TheMonsterClosesInSpeedsUpAndCatchesIntoEgg02()
    {
        // The girl stands at x = 3 and the monster starts at the origin, moving 0.1 along x per
        // frame.
        GameObject girl = Girl(3), monster = Obj("monster"), fast = Obj("fast");
        Add<CharacterController>(monster);
        Add<MonsterFollow>(monster, m => { m.player = girl; m.Speed = new Vector3(0.1f, 0, 0); m.DeathDistance = 1; m.l = Add<Light>(fast); });
        Add<MonsterChangeSpeed>(fast, c => c.deltaSpeed = new Vector3(0.1f, 0, 0));
        Step(5);
        // 5 frames at 0.1 gives x = 0.5.
        Assert.Equal(0.5f, X(monster), 4);
        // Touching fast adds deltaSpeed, making 0.2 per frame: 0.5 + 5 × 0.2 = 1.5.
        Touch(fast, monster);
        Step(5);
        Assert.Equal(1.5f, X(monster), 4);
        // Three more frames bring the monster to about x = 2.1, less than DeathDistance 1 from the
        // girl at 3, so she must be dead with her controller disabled.
        Step(3);
        Assert.True(Died(girl) && !girl.GetComponent<CharacterController>().enabled);
        float caught = X(monster);
        // Once she is caught the monster must stop, with x unchanged after 10 frames, and about 40
        // frames later Egg_02 is queued through the loading scene.
        Step(10);
        Assert.Equal(caught, X(monster));
        Step(40);
        Assert.Equal(("Egg_02", "load_scenes"), (Globe.loadName, Active));
    }

    [Fact]
    public void MonstersAndShooters_AwakeMonsterHomesWhileTheGirlRunsAndCatchesHer()
    {
        GameObject girl = Girl(2), monster = Obj("monster"), wake = Obj("wake");
        Add<NewGirl>(girl);
        Rigidbody body = Add<Rigidbody>(monster);
        // The follower starts disabled, so the monster cannot move until the wake zone is touched.
        newMonsterFollow follow = Add<newMonsterFollow>(monster, m => { m.rb = body; m.speed = 2; m.deathDistance = 0.5f; m.enabled = false; });
        Add<MonsterAwake>(wake, a => a.mon = monster);
        Step();
        Touch(wake, girl);
        // The wake touch must enable the follower, disable the girl's NewGirl component and add an
        // autoMove2 to her.
        Assert.True(follow.enabled && !girl.GetComponent<NewGirl>().enabled && girl.GetComponent<autoMove2>());
        Step();
        // On the next frame the body moves at speed 2 along +x, toward the girl at x = 2.
        Assert.Equal(new Vector3(2, 0, 0), body.velocity);
        Step(85);
        Assert.True(Died(girl));
        // Rebind clears the died bool; staying false after the next frame shows the death is not
        // set again each frame, and her x holding for 40 frames shows she no longer runs.
        girl.GetComponent<Animator>().Rebind();
        Step();
        Assert.False(Died(girl));
        float caught = X(girl);
        Step(40);
        Assert.Equal(caught, X(girl));
        Step(20);
        // This catch switches straight to game_5_1 rather than through the loading scene.
        Assert.Equal("game_5_1", Active);
    }

    [Fact]
    public void MonstersAndShooters_ShootersFireAtTheGirlWithinReachAndKeepTheirCount()
    {
        GameObject girl = Girl(1), gun = Obj("gun"), launcher = Obj("launcher"), zone = Obj("zone"), walker = Obj("walker");
        // Each shot is expected as a child of the gun, so childCount counts shots fired: one
        // within 20 frames, two by 30.
        Add<ShootFollow>(gun, s => { s.bullet = Prefab("bullet"); s.player = girl.transform; s.triggerDistance = 2; s.interval = 0.5f; });
        Step(20);
        Assert.Equal(1, gun.transform.childCount);
        Step(10);
        Assert.Equal(2, gun.transform.childCount);
        // At x = 5 she is beyond triggerDistance 2, so the count must stay at 2 over 50 more
        // frames.
        girl.transform.position = new Vector3(5, 0, 0);
        Step(50);
        Assert.Equal(2, gun.transform.childCount);

        // The launcher starts disabled, and shots may appear only after the girl enters zone.
        var launch = Add<talteria_launch_logic>(launcher, l => { l.creat_gameobject = new[] { Prefab("shot") }; l.all_cnt = 3; l.fps_time_creat = 2; l.enabled = false; });
        Add<control_launch_logic>(zone, c => c.g1 = launcher);
        Touch(zone, girl);
        Step(20);
        // The spawned shots are read from the private new_gameObjects array by reflection; its
        // first entry is skipped and exactly three of the rest must still be alive.
        var shots = ((GameObject[])typeof(talteria_launch_logic).GetField("new_gameObjects", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(launch)).Skip(1);
        Assert.Equal(3, shots.Count(s => s));
        GameObject last = shots.Last(s => s);
        Vector3 at = last.transform.position;
        Assert.True(at.x > 0);
        // Leaving the zone must freeze the shots: the last one has the same position 20 frames
        // later.
        Touch(zone, girl, "OnTriggerExit");
        Step(20);
        Assert.Equal(at, last.transform.position);

        // Console output is captured over 1001 frames of a launcher spawning every frame with no
        // all_cnt set, and must contain no "Error"; the writer is restored before the assert so a
        // failed assert still leaves the console restored.
        TextWriter console = Console.Out, log = new StringWriter();
        Console.SetOut(log);
        Add<talteria_launch_logic>(Obj("rapid"), l => { l.creat_gameobject = new[] { Prefab("shot") }; l.fps_time_creat = 1; });
        Step(1001);
        Console.SetOut(console);
        Assert.DoesNotContain("Error", log.ToString());

        // The walker heads for x = 1 at StepPerSec 6: at 0.5 after 10 frames but only 0.55 after
        // 30, so it covers far less ground in the later 20 frames.
        Add<talteria_monster_move_logic>(walker, w => { w.finalPos = new Vector3(1, 0, 0); w.StepPerSec = 6; });
        Step(10);
        Assert.Equal(0.5f, X(walker), 3);
        Step(20);
        Assert.Equal(0.55f, X(walker), 3);
    }
}
