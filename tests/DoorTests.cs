/*
 * Checks the door in game_01: a firefly touching it leaves the tip hidden, while the girl touching
 * it shows the tip. Pressing F then records the game01to02 transition and puts game_02 in
 * Globe.loadName. It switches to the loading scene and, 200 frames later, to game_02.
 */
using UnityEngine;
using Xunit;

public class DoorTests : GameTest
{
    [Fact]
    public void DoorsToOtherLevels_Tiptrigger1TakesTheGirlWithFThroughLoadingToGame02()
    {
        GameObject tip = null, door = null, girl = null, firefly = null;
        LoadingScene();
        EngineHost.RegisterScene("game_02", () => { });
        Open("game_01", () =>
        {
            tip = Obj("tip");
            // The tip starts hidden so that the firefly's touch, which must leave it hidden, can
            // be told apart from the girl's.
            Add<Renderer>(tip, r => r.enabled = false);
            Add<Animator>(tip);
            door = Obj("door");
            Add<Tiptrigger1>(door, t => t.tip = tip);
            girl = Obj("girl", "Player");
            Add<CharacterController>(girl);
            firefly = Obj("firefly", "firefly");
            Add<Collider>(firefly);
        });

        Touch(door, firefly);
        Assert.False(tip.GetComponent<Renderer>().enabled);
        Touch(door, girl);
        Assert.True(tip.GetComponent<Renderer>().enabled);

        EngineHost.Press(KeyCode.F);
        EngineHost.Step();
        Assert.Equal(transFlag.game01to02, BornPoint.transFlag);
        Assert.Equal("game_02", Globe.loadName);
        Assert.Equal("load_scenes", Active);
        EngineHost.Step(200);
        Assert.Equal("game_02", Active);
    }
}
