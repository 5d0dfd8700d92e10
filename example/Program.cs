// The start: does Unity's part and no more. It registers a builder for each scene it visits (the
// game's own components as that scene holds them), loads the first scene, steps the loop with
// scripted key presses, button clicks and trigger messages, and prints one line a step. Every
// change it prints is computed by the scripts in src/.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static Text tip;
    static Button newGame, easy, normal, begin;
    static GameObject[] highlights;
    static GameObject lizi, counter, door, doorTip;
    static int step;

    static int Main()
    {
        GameObject charactor = CharacterGroup();
        EngineHost.RegisterScene("load_scenes", () =>
        {
            tip = Obj("tips").AddComponent<Text>();
            Obj("open").AddComponent<game_open_start_logic>();
            LoadingSence loading = Obj("loading").AddComponent<LoadingSence>();
            loading.tips_text = tip.gameObject;
            loading.animations = new[] { new Texture2D { name = "blank" } };
        });
        EngineHost.RegisterScene("start", () => newGame = Click(Obj("new game"), Obj("menu").AddComponent<StartGame>().Go));
        EngineHost.RegisterScene("diff_choose", () =>
        {
            diff_choose choose = Obj("diff").AddComponent<diff_choose>();
            choose.g1 = Pane("diff1"); choose.g2 = Pane("diff2"); choose.g3 = Pane("diff3");
            highlights = new[] { choose.g1te = Obj("diff1 text"), choose.g2te = Obj("diff2 text"), choose.g3te = Obj("diff3 text") };
            easy = Click(choose.g1, choose.choose_diff1);
            normal = Click(choose.g2, choose.choose_diff2);
            Click(choose.g3, choose.choose_diff3);
            begin = Click(Obj("start game"), choose.startgame);
        });
        EngineHost.RegisterScene("game_01", () =>
        {
            creatGirl01 spawner = Obj("spawner").AddComponent<creatGirl01>();
            spawner.charactor = charactor;
            spawner.position = new[] { new Vector3(0, 0, 0), new Vector3(6, 0, 0) };
            lizi = Obj("point_lizi", 2);
            lizi.AddComponent<point_lizi_get_logic>();
            counter = Obj("light count");
            counter.AddComponent<Text>();
            counter.AddComponent<ui_soccer_cnt>();
            Obj("controller").AddComponent<controllerChange>();
            doorTip = Obj("door tip");
            doorTip.AddComponent<Renderer>().enabled = false;
            doorTip.AddComponent<Animator>();
            door = Obj("door", 4);
            door.AddComponent<Tiptrigger1>().tip = doorTip;
        });
        EngineHost.RegisterScene("game_02", () =>
        {
            CreatGirl02 spawner = Obj("spawner").AddComponent<CreatGirl02>();
            spawner.charactor = charactor;
            spawner.position = new[] { new Vector3(10, 0, 0), new Vector3(12, 0, 0), new Vector3(14, 0, 0) };
        });

        // 1. Unity opens the first scene of the build.
        SceneManager.LoadScene(0);
        EngineHost.Step(2);
        string queued = Globe.loadName;
        Say($"boot: tip \"{tip.text}\", queued \"{queued}\"; after {Until("start")} s \"{Active}\" is active");

        // 2. The main menu's new-game button.
        newGame.onClick.Invoke();
        EngineHost.Step(2);
        Say($"new game: \"{Active}\" opened, difficulty {Game_UI_logic.diff_div} lit ({Lit()})");

        // 3. Difficulty 2, then start. startgame sends difficulty 2 to game_-2-1 (not built here),
        //    so the player settles on difficulty 1 to reach game_01.
        normal.onClick.Invoke();
        Say($"choose_diff2: difficulty {Game_UI_logic.diff_div}, double jump {Game_UI_logic.skill_jump_double}, shadow {Game_UI_logic.skill_shadow_have}, lit ({Lit()})");
        easy.onClick.Invoke();
        begin.onClick.Invoke();
        EngineHost.Step();
        Say($"choose_diff1 and startgame: \"{Active}\" loads \"{Globe.loadName}\"");

        // 4. game_01: walk, jump, take the light, switch form, enter the door, press F.
        string took = Until("game_01");
        EngineHost.Step();
        GameObject girl = GameObject.Find("girl");
        Say($"after {took} s \"{Active}\" is active: creatGirl01 spawned {GameObject.FindWithTag("Player").name} and {GameObject.FindWithTag("firefly").name}, counter \"{counter.GetComponent<Text>().text}\"");
        Walk(girl, lizi.transform.position.x);
        Say("D held: she walked to the light");
        EngineHost.Press(KeyCode.Space);
        EngineHost.Step(12);
        EngineHost.Release(KeyCode.Space);
        Say("Space: she jumps");
        EngineHost.Step(60);
        Say("she lands");
        lizi.SendMessage("OnTriggerEnter", girl.GetComponent<Collider>());
        EngineHost.Step();
        Say($"the light is taken: counter \"{counter.GetComponent<Text>().text}\", particle gone {lizi == null}");
        Tap(KeyCode.LeftControl);
        Say("Left Ctrl: the firefly");
        Tap(KeyCode.LeftControl);
        Say($"Left Ctrl: the girl again, counter \"{counter.GetComponent<Text>().text}\"");
        Walk(girl, door.transform.position.x);
        door.SendMessage("OnTriggerEnter", girl.GetComponent<Collider>());
        Say($"D held to the door, entered: tip shown {doorTip.GetComponent<Renderer>().enabled}");
        Tap(KeyCode.F);
        Say($"F: \"{Active}\" loads \"{Globe.loadName}\", route {BornPoint.transFlag}");

        // 5. game_02.
        Say($"after {Until("game_02")} s \"{Active}\" is active: CreatGirl02 placed her at its start point");
        return 0;
    }

    // The character prefab: a group holding the girl and her firefly.
    static GameObject CharacterGroup()
    {
        GameObject group = EngineHost.Prefab("charactor");
        GameObject girl = new GameObject("girl") { tag = "Player" };
        girl.transform.SetParent(group.transform);
        EngineHost.SetGround(girl.AddComponent<CharacterController>(), 0);
        girl.AddComponent<Animator>();
        girl.AddComponent<NewGirl>();
        girl.AddComponent<Girl>();
        GameObject firefly = new GameObject("firefly") { tag = "firefly" };
        firefly.transform.SetParent(group.transform);
        firefly.transform.localPosition = new Vector3(-1, 1, 0);
        firefly.AddComponent<Animator>();
        firefly.AddComponent<firefly_Move>().girl = girl;
        return group;
    }

    static GameObject Obj(string name, float x = 0)
    {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, 0, 0);
        return g;
    }

    static GameObject Pane(string name)
    {
        GameObject g = Obj(name);
        g.AddComponent<Image>();
        return g;
    }

    // A button whose onClick calls the method its inspector names.
    static Button Click(GameObject g, Action call)
    {
        Button b = g.AddComponent<Button>();
        b.onClick.AddListener(call);
        return b;
    }

    static string Lit() { return Array.Find(highlights, h => h.activeSelf).name; }

    static void Tap(KeyCode key)
    {
        EngineHost.Press(key);
        EngineHost.Step();
        EngineHost.Release(key);
        EngineHost.Step();
    }

    // D held until she reaches x, as far as physics would let the host tell.
    static void Walk(GameObject girl, float x)
    {
        EngineHost.Press(KeyCode.D);
        for (int i = 0; i < 500 && girl.transform.position.x < x; i++) EngineHost.Step();
        EngineHost.Release(KeyCode.D);
        EngineHost.Step();
    }

    // Steps until the scene is active; the seconds it took.
    static string Until(string scene)
    {
        int frames = 0;
        while (Active != scene)
        {
            if (++frames > 500) throw new Exception("\"" + scene + "\" never opened");
            EngineHost.Step();
        }
        return (frames * EngineHost.FrameTime).ToString("F2");
    }

    static string Active { get { return SceneManager.GetActiveScene().name; } }

    static void Say(string what)
    {
        GameObject girl = GameObject.Find("girl");
        string at = girl ? girl.transform.position.ToString() : "-";
        Console.WriteLine($"{++step,2}. {Active,-11} girl {at,-20} light {Game_UI_logic.pointlizi_cnt,-3} {Data.currentCharactor,-8} {what}");
    }
}
