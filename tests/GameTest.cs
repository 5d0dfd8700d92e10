using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Every test starts on a fresh engine with the game's statics back at their first values.
public abstract class GameTest
{
    static readonly List<(FieldInfo field, object value)> statics = new List<(FieldInfo, object)>();

    protected GameTest() { NewRun(false); }

    // A new run of the game: a fresh engine (keeping the save file if asked) and fresh statics.
    protected static void NewRun(bool keepSave = true)
    {
        EngineHost.Reset(keepSave);
        if (statics.Count == 0)
            foreach (Type t in typeof(Data).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
            {
                RuntimeHelpers.RunClassConstructor(t.TypeHandle);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsLiteral && !f.IsInitOnly) statics.Add((f, f.GetValue(null)));
            }
        foreach (var (f, v) in statics) f.SetValue(null, Fresh(v));
    }

    // A collection is copied, so one test's changes never reach the first values.
    static object Fresh(object v)
    {
        if (v is ICloneable c && !(v is string)) return c.Clone();
        return v is ICollection ? Activator.CreateInstance(v.GetType(), v) : v;
    }

    // Registers a scene and loads it as Unity does: at the end of the frame, its scripts awoken
    // once the builder has set their fields.
    protected static void Open(string name, Action build)
    {
        EngineHost.RegisterScene(name, build);
        SceneManager.LoadScene(name);
        EngineHost.Step();
    }

    protected static GameObject Obj(string name, string tag = "Untagged", Transform parent = null)
    {
        GameObject g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.SetParent(parent);
        return g;
    }

    protected static T Add<T>(GameObject g, Action<T> set = null) where T : Component, new()
    {
        T c = g.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    // A trigger message, as physics would send it when "who" touches "zone".
    protected static void Touch(GameObject zone, GameObject who, string message = "OnTriggerEnter")
    {
        zone.SendMessage(message, who.GetComponent<Collider>());
    }

    protected static void Tap(KeyCode key, int frames = 1)
    {
        EngineHost.Press(key);
        EngineHost.Step(frames);
        EngineHost.Release(key);
        EngineHost.Step();
    }

    // The loading scene as the boot scene holds it: LoadingSence with its tip text and one frame.
    protected static void LoadingScene()
    {
        EngineHost.RegisterScene("load_scenes", () =>
        {
            GameObject tip = Obj("tip");
            Add<Text>(tip);
            Add<LoadingSence>(Obj("loading"), l => { l.tips_text = tip; l.animations = new[] { new Texture2D { name = "frame0" } }; });
        });
    }

    protected static string Active { get { return SceneManager.GetActiveScene().name; } }
}
