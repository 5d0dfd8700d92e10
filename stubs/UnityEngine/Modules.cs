// Plain stand-in for the UnityEngine.UI, SceneManagement, Video, Playables and Audio modules;
// EventSystems and TMPro are named in a using only.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public int fontSize = 14;
        public Color color = new Color(0, 0, 0);
    }

    public class Image : Behaviour
    {
        public Color color = new Color(1, 1, 1);
    }

    public class RawImage : Behaviour { }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) { listeners.Add(call); }
            public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
        }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; }
        public int buildIndex { get; }
        internal Scene(string name, int buildIndex) { this.name = name; this.buildIndex = buildIndex; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() { return EngineHost.active; }
        public static void LoadScene(string sceneName) { EngineHost.RequestLoad(sceneName); }
        public static void LoadScene(int sceneBuildIndex) { EngineHost.RequestLoad(EngineHost.SceneAt(sceneBuildIndex).name); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return EngineHost.RequestLoadAsync(sceneName); }
    }
}

namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused, Playing }

    public class PlayableDirector : Behaviour
    {
        public PlayState state = PlayState.Paused;
        public void Play() { state = PlayState.Playing; }
        public void Stop() { state = PlayState.Paused; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> exposed = new Dictionary<string, float>();
        /// <summary>
        /// Accepts any name, stores the value and always returns true; Unity returns false for a
        /// parameter the mixer does not expose. GetFloat here knows only names set through
        /// SetFloat.
        /// </summary>
        public bool SetFloat(string name, float value) { exposed[name] = value; return true; }
        public bool GetFloat(string name, out float value) { return exposed.TryGetValue(name, out value); }
    }
}

// src/ names these two in a using and calls nothing in them; a namespace exists only with a type.
namespace UnityEngine.EventSystems { internal static class Named { } }
namespace TMPro { internal static class Named { } }
