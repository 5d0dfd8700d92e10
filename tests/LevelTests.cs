/*
 * Checks level spawners that place the character group on load: the group is a prefab holding a
 * Player-tagged girl child, and each spawner is given a point array and picks one by
 * BornPoint.transFlag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    static GameObject CharacterGroup()
    {
        GameObject group = EngineHost.Prefab("charactor");
        Obj("girl", "Player", group.transform);
        return group;
    }

    [Fact]
    public void LevelEntry_game02SpawnerPlacesTheGroupByRouteFlagAndRegistersOnce()
    {
        GameObject group = CharacterGroup();
        Vector3[] points = { new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(3, 0, 0) };
        EngineHost.RegisterScene("game_02", () => Add<CreatGirl02>(Obj("spawner"), c => { c.charactor = group; c.position = points; }));

        BornPoint.transFlag = transFlag.game2_1to02;
        Open("game_02", () => { });
        // game2_1to02 places her at the second point; game01to02, after a reload, at the first.
        Assert.Equal(points[1], GameObject.Find("girl").transform.position);

        BornPoint.transFlag = transFlag.game01to02;
        UnityEngine.SceneManagement.SceneManager.LoadScene("game_02");
        EngineHost.Step();
        Assert.Equal(points[0], GameObject.Find("girl").transform.position);
        // Three entries after two loads shows the spawner's points are added once, not again on
        // reload.
        Assert.Equal(3, BornPoint.point.Count);

        Vector3[] nine = Enumerable.Range(0, 9).Select(i => new Vector3(i, 1, 0)).ToArray();
        BornPoint.transFlag = transFlag.game4_1_left;
        Open("game_4_1", () => Add<CreateGirl4_1>(Obj("spawner"), c => { c.charactor = group; c.position = nine; }));
        EngineHost.Step();
        // game4_1_left picks the third of the nine points.
        Assert.Equal(nine[2], GameObject.Find("girl").transform.position);
    }
}
