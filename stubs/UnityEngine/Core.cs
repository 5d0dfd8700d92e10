// Plain stand-in for Unity's time, input, random, maths helpers, logging, screen, application,
// PlayerPrefs (kept in a file beside the program) and the coroutine yield types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;
        internal static float time;

        internal static void BeginFrame(float frame)
        {
            deltaTime = frame * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { deltaTime = 0; fixedDeltaTime = 0.02f; timeScale = 1f; time = 0; }
    }

    public enum KeyCode { A, D, F, I, M, Q, S, W, Space, Escape, LeftAlt, LeftControl }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyDown(string name) { return GetKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), name, true)); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static bool anyKey { get { return held.Count > 0; } }

        // Plain rule: the keyboard axes without smoothing, A/D for Horizontal and S/W for Vertical.
        public static float GetAxis(string axisName)
        {
            // Any axis name other than Horizontal reads S and W here, where Unity throws for an
            // axis that is not set up.
            KeyCode minus = axisName == "Horizontal" ? KeyCode.A : KeyCode.S, plus = axisName == "Horizontal" ? KeyCode.D : KeyCode.W;
            return (GetKey(plus) ? 1f : 0f) - (GetKey(minus) ? 1f : 0f);
        }

        internal static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
        internal static void Release(KeyCode key) { if (held.Remove(key)) up.Add(key); }
        internal static void EndFrame() { down.Clear(); up.Clear(); }
        internal static void Reset() { held.Clear(); EndFrame(); }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with 0 here and again by EngineHost.Reset, so every run draws the same numbers;
        /// Unity seeds its generator differently each run.
        /// </summary>
        static System.Random generator = new System.Random(0);
        public static void InitState(int seed) { generator = new System.Random(seed); }
        public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
        /// <summary>
        /// max is exclusive here, while Unity's float Range can return max itself.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Min(float a, float b) { return Math.Min(a, b); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Screen
    {
        public static int width = 1920;
    }

    public static class Application
    {
        internal static bool quit;
        /// <summary>
        /// Quit only sets the flag that stops EngineHost.Step; no OnApplicationQuit message is
        /// sent, as Unity would send one.
        /// </summary>
        public static void Quit() { quit = true; }
    }

    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> keys = new Dictionary<string, string>();

        public static void SetInt(string key, int value) { Set(key, "i" + value); }
        public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, "s" + value); }
        public static int GetInt(string key) { return Get(key, 'i') is string v ? int.Parse(v) : 0; }
        public static float GetFloat(string key) { return Get(key, 'f') is string v ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : 0f; }
        public static string GetString(string key) { return Get(key, 's') ?? ""; }

        static string Get(string key, char kind) { return keys.TryGetValue(key, out string v) && v[0] == kind ? v.Substring(1) : null; }
        static void Set(string key, string value)
        {
            keys[key] = value;
            File.WriteAllLines(file, keys.Select(k => Uri.EscapeDataString(k.Key) + "=" + Uri.EscapeDataString(k.Value)));
        }
        internal static void Reload(bool keep)
        {
            if (!keep && File.Exists(file)) File.Delete(file);
            keys = File.Exists(file)
                ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => Uri.UnescapeDataString(p[0]), p => Uri.UnescapeDataString(p[1]))
                : new Dictionary<string, string>();
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        internal double until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<System.Collections.IEnumerator> stack;
        internal object waiting;
        internal bool done;
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string sceneName;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
    }
}
