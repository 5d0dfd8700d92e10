// Plain stand-in for Unity's built-in components. Rendering, sound and video keep state only;
// CharacterController and Physics.Raycast keep one plain rule each, named where they stand.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1);
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : default; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material material_;
        public Material material { get { return material_ ?? (material_ = new Material()); } set { material_ = value; } }
    }
    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1);
    }
    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Canvas : Behaviour { }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class Camera : Behaviour
    {
        // The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                return EngineHost.Live().Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
                    .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    // Plain rule: Move adds the motion (none while disabled, as in Unity); the controller stops at
    // the ground height the host's part sets, and isGrounded is true while it stands on it.
    // velocity is the move it made, per second.
    public class CharacterController : Collider
    {
        internal float? ground;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }

        public void Move(Vector3 motion)
        {
            if (!enabled) return;
            Vector3 from = transform.position, p = from + motion;
            isGrounded = ground.HasValue && p.y <= ground.Value;
            if (isGrounded) p.y = ground.Value;
            transform.position = p;
            velocity = Time.deltaTime > 0 ? (p - from) / Time.deltaTime : Vector3.zero;
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public static class Physics
    {
        // Plain rule: a hit is an enabled collider on an active object whose position lies on the
        // ray, ahead of the origin and within maxDistance.
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            Vector3 d = direction.normalized;
            foreach (GameObject g in EngineHost.Live().Where(g => g.activeInHierarchy))
                foreach (Collider c in g.components.OfType<Collider>().Where(c => c.enabled))
                {
                    Vector3 to = c.transform.position - origin;
                    float along = to.x * d.x + to.y * d.y + to.z * d.z;
                    if (along > 0 && along <= maxDistance && (to - d * along).magnitude < 1e-3f) return true;
                }
            return false;
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) { return state == name; }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        internal string state = "";

        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        /// <summary>
        /// SetTrigger stores true, which GetBool then reads, and it stays set until Rebind; Unity
        /// resets a trigger once a transition consumes it.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = true; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) ? (float)v : 0f; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public void Rebind() { parameters.Clear(); state = ""; }
        /// <summary>
        /// layerIndex is ignored and no state machine runs here: the state changes only through
        /// EngineHost.SetState, where Unity's controller moves it by its transitions.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
        internal void CopyState() { parameters = new Dictionary<string, object>(parameters); }
    }

    public class Animation : Behaviour
    {
        public string clip { get; private set; }
        /// <summary>
        /// Play records any name and returns true, where Unity returns false when the animation
        /// cannot be played.
        /// </summary>
        public bool Play(string animation) { clip = animation; return true; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, where Unity clears it when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style) { EngineHost.Drawn.Add(text); }
        public static void DrawTexture(Rect position, Texture image) { EngineHost.Drawn.Add(image.name); }
    }
}
