/*
 * Checks level doors and in-level teleports, one rebuilt scene per door: Level reloads "level" and
 * rebuilds the tip, girl, firefly, boy and door into fields that Use and the tests read, so Level
 * must run before Use. Use drives the shared handshake of a wrong-character touch, enter, exit,
 * re-enter, F in the wrong form and F in the door's own form. Each door table pairs a component
 * factory with its form and the expected route flag, queued load name and scene or target point,
 * checked against BornPoint.transFlag, Globe.loadName, the active scene or the characters'
 * positions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static UnityEngine.EngineHost;
using Make = System.Func<UnityEngine.GameObject, UnityEngine.Component>;

public class LevelDoorTests : GameTest
{
    /// <summary>
    /// These fields are replaced by every Level call, so they always describe the latest scene.
    /// </summary>
    GameObject tip, girl, firefly, boy;

    /// <summary>
    /// A tip counts as shown only when its object is active and its renderer enabled; Level starts
    /// it active with the renderer off, and the AppearTip row starts it inactive with the renderer
    /// on, so both ways of showing are covered.
    /// </summary>
    bool Shown { get { return tip.activeSelf && tip.GetComponent<Renderer>().enabled; } }

    /// <summary>
    /// Turns a component type into a Make factory for the door tables.
    /// </summary>
    static Make A<T>() where T : Component, new() { return d => Add<T>(d); }

    // A fresh level as the scenes hold it: the door's tip, the girl, the firefly, the boy and the door.
    GameObject Level(Make add)
    {
        // Each call reloads "level" and steps once before building, so the previous row's door
        // does not carry over.
        SceneManager.LoadScene("level");
        Step();
        tip = Obj("tip");
        Add<Renderer>(tip, r => r.enabled = false);
        Add<Animator>(tip);
        Add<CharacterController>(girl = Obj("girl", "Player"));
        Add<Collider>(firefly = Obj("firefly", "firefly"));
        Add<Collider>(boy = Obj("boy", "boyplayer"));
        GameObject door = Obj("door");
        // Only tipTrigger and types derived from it get the tip here; rows whose doors need it
        // otherwise set it in their own factory.
        if (add(door) is tipTrigger t) t.tip = tip;
        // One step lets the new door run its first frame before any touch.
        Step();
        return door;
    }

    // The other character shows no tip; the door's own does, and leaving hides it. F in another
    // form does nothing, then F in the door's form.
    void Use(GameObject door, Charactor form)
    {
        GameObject who = form == Charactor.girl ? girl : firefly;
        Data.currentCharactor = form;
        // The other character's touch comes first and must not show the tip.
        Touch(door, form == Charactor.girl ? firefly : girl);
        Assert.False(Shown);
        // Enter then exit must leave the tip hidden; only the second enter shows it.
        Touch(door, who);
        Touch(door, who, "OnTriggerExit");
        Assert.False(Shown);
        Touch(door, who);
        Assert.True(Shown);
        // F in the wrong form must leave the door in place and the girl at the origin.
        Data.currentCharactor = form == Charactor.girl ? Charactor.firefly : Charactor.girl;
        Tap(KeyCode.F);
        Assert.True(door && girl.transform.position == Vector3.zero);
        Data.currentCharactor = form;
        // This F, in the door's own form, is the one expected to use the door; callers check the
        // result.
        Tap(KeyCode.F);
    }

    [Fact]
    public void DoorsToOtherLevels_EachDoorOpensForItsFormWithItsFlagAndTarget()
    {
        const string L = "load_scenes";
        Charactor g = Charactor.girl, f = Charactor.firefly;
        // A null load means a direct scene switch; a load name means it is queued in
        // Globe.loadName and load_scenes becomes active; a default flag means the door leaves
        // transFlag unset.
        var doors = new (Make add, Charactor form, transFlag flag, string load, string scene)[]
        {
            (A<tipTrigger>(), g, default, null, "game_02"),
            (A<tipTrigger2>(), g, transFlag.game02to1, "game_-1-1", L),
            (A<tipTrigger2_1_start>(), g, transFlag.game2_1to02, null, "game_02"),
            (A<tipTrigger3>(), g, transFlag.game2_2to3_2down, "game_2_1", L),
            (A<tiptrigger03_start>(), g, transFlag.game3_2to2_2, "game_2_2", L),
            (A<tiptrigger2_1to3_1>(), g, transFlag.game2_1to3_1, "game_3_1", L),
            (A<tiptrigger3_1to2_1>(), g, transFlag.game3_1to2_1, "game_2_1", L),
            (A<tiptrigger3_1to4_1>(), g, default, "badEnding", L),
            (A<tiptrigger3_2to4_1>(), g, transFlag.game3_2to4_1, "game_4_1", L),
            (A<game2_2to02>(), g, transFlag.game2_2to02, "game_02", L),
            (A<game03upTo2_2Trigger>(), g, transFlag.game3_2Upto2_2, "game_2_2", L),
            (A<game3_3to2_2>(), g, transFlag.game3_3to2_2, "game_2_2", L),
            (d => Add<Door_manager>(d, m => m.to_sense = "game_3_3"), g, default, "game_3_3", L),
            (A<tiptrigger02to2_2>(), f, transFlag.game02to2_2, "game_2_2", L),
            (A<ToRightInductionDoorTrigger>(), f, transFlag.game2_2LeftToRight, null, "game_2_2"),
            (d => Add<ToEgg_01>(d, e => e.pos = transFlag.Egg_05_right), f, transFlag.Egg_05_right, null, "Egg_01"),
            (d => Add<InductionDoorTrigger>(d, i => i.pos = transFlag.game4_1_upleft), f, transFlag.game4_1_upleft, null, "level"),
            (A<tipTrigger2_1_downtoup>(), f, transFlag.game2_1_up, null, "game_2_1"),
            (A<tipTrigger2_1_uptodown>(), f, transFlag.game2_1_down, null, "game_2_1"),
            (A<tipTrigger2_1_lefttoright>(), f, transFlag.game2_1_right, null, "game_2_1"),
            (A<tipTrigger2_1_righttoleft>(), f, transFlag.game2_1_left, null, "game_2_1"),
        };
        foreach (var (add, form, flag, load, scene) in doors)
        {
            // Both statics are cleared per row so one door's flag or name cannot pass as the next
            // door's.
            BornPoint.transFlag = default;
            Globe.loadName = null;
            GameObject door = Level(add);
            Use(door, form);
            Assert.Equal((flag, load, scene), (BornPoint.transFlag, Globe.loadName, Active));
            // Every door is expected to be destroyed after use.
            Assert.False(door);
        }
    }

    [Fact]
    public void DoorsToOtherLevels_HeldFOpensOnlyGetKeyDoorsTouchFIsUsedUpCircleDoorNeedsNone()
    {
        // F is held before any touch: game3_3to2_2 must stay closed for three frames, while
        // game2_2to02 opens on the held key within one frame.
        Press(KeyCode.F);
        Touch(Level(A<game3_3to2_2>()), girl);
        Step(3);
        Assert.Equal("level", Active);
        Touch(Level(A<game2_2to02>()), girl);
        Step();
        Assert.Equal("load_scenes", Active);
        Release(KeyCode.F);

        Touch(Level(A<game3_3to2_2>()), girl);
        // Setting control_player_F to 1 opens game3_3to2_2 without a key, and the door sets it to
        // -1 once used.
        Game_UI_logic.control_player_F = 1;
        Step();
        Assert.Equal(("load_scenes", -1), (Active, Game_UI_logic.control_player_F));

        // CircleDoorTrigger needs no F: touched while in firefly form nothing happens, and once
        // the form is girl it opens on the next frame without a new touch, sending her to
        // rebirthSpace.
        GameObject door = Level(A<CircleDoorTrigger>());
        Data.currentCharactor = Charactor.firefly;
        Touch(door, girl);
        Step();
        Assert.Equal("level", Active);
        Data.currentCharactor = Charactor.girl;
        Step();
        Assert.Equal(("rebirthSpace", transFlag.rebirthSpace), (Active, BornPoint.transFlag));

        door = Level(A<ToRightInductionDoorTrigger>());
        // Renaming the firefly to "firefly light" checks exit by name: its exit must still hide
        // the tip, and F afterwards must leave the scene at "level".
        firefly.name = "firefly light";
        Data.currentCharactor = Charactor.firefly;
        Touch(door, firefly);
        Touch(door, firefly, "OnTriggerExit");
        Tap(KeyCode.F);
        Assert.Equal((false, "level"), (Shown, Active));
    }

    [Fact]
    public void DoorsToOtherLevels_FriendlyAndInductionDoorsRiseWithFAndLoadGame02()
    {
        foreach (bool friendly in new[] { true, false })
        {
            // qipao001, music_close, music_open and Induction_door_self are built in the factory
            // so they exist before the door's first frame; Induction_door_self sits at y = -0.33.
            GameObject door = Level(d =>
            {
                Add<SpriteRenderer>(Obj("qipao001"));
                Add<AudioSource>(Obj("music_close"));
                Add<AudioSource>(Obj("music_open"));
                Obj("Induction_door_self").transform.position = new Vector3(0, -0.33f, 0);
                Add<SpriteRenderer>(d);
                return friendly ? Add<friendly_door_logic>(d) : Add<Induction_door_logic>(d);
            });
            Touch(door, girl);
            Tap(KeyCode.F);
            // The friendly door reaches game_02 within the F tap; the induction door is still in
            // "level" 60 frames later and in game_02 10 frames after that.
            if (!friendly)
            {
                Step(60);
                Assert.Equal("level", Active);
                Step(10);
            }
            Assert.Equal("game_02", Active);
        }
    }

    [Fact]
    public void DoorsToOtherLevels_TipsShowOnEnterByTagAndHideOnExitByName()
    {
        // Entry happens in firefly form but the exit comes after switching to girl form, and the
        // exit must still hide the tip.
        Data.currentCharactor = Charactor.firefly;
        GameObject door = Level(A<tipTrigger2_1_uptodown>());
        Touch(door, firefly);
        Data.currentCharactor = Charactor.girl;
        Touch(door, firefly, "OnTriggerExit");
        Assert.False(Shown);

        // Each row pairs a door with the form and the character whose enter must show the tip and
        // whose exit must hide it.
        foreach (var (add, form, who) in new (Make, Charactor, System.Func<GameObject>)[]
        {
            (A<tipTrigger>(), Charactor.girl, () => boy),
            (d => Add<DoorTrigger>(d, t => t.tip = tip), Charactor.girl, () => girl),
            (A<Trule_Door>(), Charactor.boy, () => firefly),
            (d => { tip.SetActive(false); tip.GetComponent<Renderer>().enabled = true; return Add<AppearTip>(d, t => t.tip = tip); }, Charactor.girl, () => boy),
        })
        {
            door = Level(add);
            Data.currentCharactor = form;
            Touch(door, who());
            Assert.True(Shown);
            Touch(door, who(), "OnTriggerExit");
            Assert.False(Shown);
        }
    }

    [Fact]
    public void TeleportsInsideALevel_FMovesGirlAndFireflyToTheNamedPoint()
    {
        GameObject door = Level(d => Add<FriendlyDoorTrigger>(d, t => t.targetPos = transFlag.game4_1_right));
        // The point is set after Level, and the firefly must land at the target plus
        // firefly_Move.distance: (4, 2, 0) + (-1, 1, 0) = (3, 3, 0).
        BornPoint.point["game4_1_right"] = new Vector3(4, 2, 0);
        firefly_Move.distance = new Vector3(-1, 1, 0);
        Touch(door, girl);
        Tap(KeyCode.F);
        Assert.Equal((new Vector3(4, 2, 0), new Vector3(3, 3, 0)), (girl.transform.position, firefly.transform.position));
        // The girl's controller must be enabled again after the move.
        Assert.True(girl.GetComponent<CharacterController>().enabled);
    }

    [Fact]
    public void TeleportsInsideALevel_EachDoorMovesOnlyItsFormToItsPoint()
    {
        Charactor g = Charactor.girl, f = Charactor.firefly;
        // Named rows read their target from BornPoint.point; the last two rows carry an exit
        // object instead.
        var doors = new (Make add, Charactor form, string point)[]
        {
            (A<Circledoor>(), g, "game03_Circledoor"),
            (A<circledoor_3_1_1>(), g, "game03_1_Circledoor"),
            (A<circledoor_3_1_2>(), g, "game03_1_Circledoor_death_left"),
            (A<circledoor_3_1_3>(), g, "game03_1_Circledoor_death_right"),
            (A<Circledoor_death_left>(), g, "game03_Circledoor_death_left"),
            (A<Circledoor_death_right>(), g, "game03_Circledoor_death_right"),
            (A<enterdoor_downtoright>(), g, "gmae03_1_downtoright"),
            (A<enterdoor_lefttomiddle>(), g, "game03_1_lefttomiddle"),
            (A<enterdoor_righttomiddle>(), g, "game03_1_righttomiddle"),
            (A<enterdoor_toptoleft>(), g, "game03_1_toptoleft"),
            (A<game03EnterdoorToExitdoor>(), g, "game03Exitdoor"),
            (A<game3_2enterdoorToExitdoor>(), g, "game3_2DownExitdoor"),
            (A<game3_3A1ToA2>(), g, "game3_3ExitA2d1"),
            (A<GoStart>(), g, "game3_3Enter"),
            (A<toExitDoorTrigger4_1>(), g, "game4_1_left"),
            (A<game03npcToDown>(), f, "game3_2DownInductiondoor"),
            (A<game3_2UpToRight>(), f, "game3_2RightInductionDoor"),
            (A<a3_2right_to_up>(), f, "game03_02toright"),
            (A<inductiondoor_3_1_1>(), Charactor.gm, "game03_1_inductiondoor"),
            (d => Add<circleDoor>(d, c => c.another = Obj("exit")), g, null),
            (d => Add<onewayDoor>(d, o => o.exitDoor = Obj("exit")), g, null),
        };
        foreach (var (add, form, point) in doors)
        {
            GameObject door = Level(add);
            // The point table is cleared per row so a door cannot pass by landing on an earlier
            // row's point.
            BornPoint.point.Clear();
            if (point != null) BornPoint.point[point] = new Vector3(3, 1, 0);
            else GameObject.Find("exit").transform.position = new Vector3(3, 1, 5);
            Use(door, form);
            // to is (3, 1, 0) for named points and (3, 1, -1.8) for exit objects; the girl and
            // firefly must both end there.
            Vector3 to = new Vector3(3, 1, point != null ? 0 : -1.8f);
            Assert.Equal((to, to), (girl.transform.position, firefly.transform.position));
        }
    }
}
