// Plain stand-in for the Unity engine's player loop, and the host's part that the example and the
// tests use to act as Unity does. These are the only stand-in members that Unity itself lacks:
//   EngineHost.Step(frames)              step the loop N frames; false once Application.Quit ended it
//   EngineHost.FrameTime                 seconds a frame takes (0.02 unless a slower machine is played)
//   EngineHost.Reset(keepPrefs)          clear objects, scenes, time, input and the stand-in's statics
//                                        (PlayerPrefs' file too, unless keepPrefs: a new run keeps its save)
//   EngineHost.Press(key) / Release(key) hold and let go of a key
//   EngineHost.RegisterScene(name, build) a scene's content; build indexes follow registration order
//   EngineHost.Prefab(name)              a GameObject held outside every scene
//   EngineHost.SetGround(controller, y)  the ground height a CharacterController stops at
//   EngineHost.SetState(animator, name)  an Animator's current state
//   EngineHost.Drawn                     what the last OnGUI pass drew (labels' text, textures' names)
//   EngineHost.MoveStick(joystick, axis) move an EasyJoystick stick (an axis of (0, 0) lets it go)
//   EngineHost.PressButton(button) / ReleaseButton(button)  press and release an EasyButton;
//                                        each frame between them but the first sends its held message
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static float FrameTime = 0.02f;
        public static readonly List<string> Drawn = new List<string>();

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static List<Behaviour> building;
        static string pendingLoad;
        static AsyncOperation pendingAsync;
        internal static Scene active = new Scene("", -1);
        internal static double now;

        public static void Reset(bool keepPrefs = false)
        {
            foreach (GameObject g in objects) Mark(g);
            objects.Clear(); routines.Clear(); invokes.Clear(); destroys.Clear(); scenes.Clear();
            Drawn.Clear();
            pendingLoad = null; pendingAsync = null; building = null;
            active = new Scene("", -1);
            now = 0; FrameTime = 0.02f; Application.quit = false;
            Time.Reset();
            Input.Reset();
            Random.InitState(0);
            PlayerPrefs.Reload(keepPrefs);
            EasyJoystick.Clear();
        }

        public static void RegisterScene(string name, Action build) { scenes.Add((name, build)); }

        public static GameObject Prefab(string name) { return new GameObject(name, false); }

        public static void Press(KeyCode key) { Input.Press(key); }
        public static void Release(KeyCode key) { Input.Release(key); }

        public static void SetGround(CharacterController controller, float height) { controller.ground = height; }
        public static void SetState(Animator animator, string state) { animator.state = state; }

        public static void MoveStick(EasyJoystick joystick, Vector2 axis) { joystick.Move(axis); }
        public static void PressButton(EasyButton button) { button.Press(true); }
        public static void ReleaseButton(EasyButton button) { button.Press(false); }

        public static bool Step(int frames = 1)
        {
            for (int i = 0; i < frames && !Application.quit; i++) Frame();
            return !Application.quit;
        }

        static void Frame()
        {
            // Each frame runs exactly one fixed step, whatever FrameTime is, where Unity runs
            // FixedUpdate as many times as the elapsed time holds fixed steps, possibly none.
            Time.BeginFrame(FrameTime);
            now = Time.time;
            foreach (Behaviour b in Running().Where(b => !b.started).ToList())
            {
                if (!b.awoken) Wake(b);
                b.started = true;
                Call(b, "Start", null);
            }
            if (Time.timeScale > 0)
            {
                float dt = Time.deltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (Rigidbody r in Running<Rigidbody>())
                    r.transform.position += r.velocity * Time.fixedDeltaTime;
                Send("FixedUpdate");
                Time.deltaTime = dt;
            }
            foreach (EasyButton b in Running().OfType<EasyButton>()) b.Hold();
            Send("Update");
            foreach (Coroutine c in routines.ToList())
                if (!c.done && Ready(c)) Resume(c);
            routines.RemoveAll(c => c.done);
            foreach (var i in invokes.Where(i => i.due <= now + 1e-6).ToList())
            {
                invokes.Remove(i);
                if (i.target) Call(i.target, i.method, null);
            }
            Send("LateUpdate");
            Drawn.Clear();
            // OnGUI is sent once a frame here, whereas Unity calls it for each GUI event, at least
            // a layout and a repaint pass, so Drawn holds a single pass.
            Send("OnGUI");
            foreach (var d in destroys.Where(d => d.due <= now + 1e-6).ToList())
            {
                destroys.Remove(d);
                Kill(d.target);
            }
            if (pendingAsync != null)
            {
                // An async load reports 0.9 and then, with activation allowed, finishes at the end
                // of this same frame; Unity's takes as many frames as loading needs. With
                // activation held back it waits at 0.9, as in Unity.
                pendingAsync.progress = 0.9f;
                if (pendingAsync.allowSceneActivation) { pendingLoad = pendingAsync.sceneName; pendingAsync.isDone = true; pendingAsync.progress = 1f; pendingAsync = null; }
            }
            if (pendingLoad != null) { string name = pendingLoad; pendingLoad = null; Load(name); }
            Input.EndFrame();
        }

        // Behaviours that get loop messages: enabled, on an active object of the loaded scene.
        static List<Behaviour> Running() { return Running<Behaviour>().Where(b => b.enabled).ToList(); }
        internal static List<T> Running<T>() where T : Component
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();
        }
        static void Send(string message)
        {
            foreach (Behaviour b in Running())
                if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, message, null);
        }

        // Calls a message by reflection at any access level, inherited ones included; an
        // IEnumerator result runs as a coroutine, as Unity does for Start and trigger messages.
        internal static object Call(Component target, string name, object arg)
        {
            MethodInfo m = Method(target.GetType(), name);
            if (m == null || target.destroyed) return null;
            object result = null;
            try
            {
                result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
            if (result is IEnumerator routine && target is MonoBehaviour mb) StartRoutine(mb, routine);
            return result;
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = found;
        }

        // Objects and their life.
        internal static IEnumerable<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }

        internal static void Enter(GameObject g)
        {
            g.scene = active;
            if (!objects.Contains(g)) objects.Add(g);
        }

        internal static bool InScene(GameObject g) { return objects.Contains(g); }

        internal static void Added(Component c)
        {
            if (c is Behaviour b && InScene(c.gameObject) && c.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(Behaviour b)
        {
            if (building != null) { building.Add(b); return; }
            if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
        }

        internal static void ActiveChanged(GameObject g, bool wasActive)
        {
            if (!InScene(g) || wasActive == g.activeInHierarchy) return;
            foreach (Behaviour b in g.transform.Walk().SelectMany(t => t.gameObject.components.OfType<Behaviour>()).ToList())
            {
                if (g.activeInHierarchy) Wake(b);
                else if (b.awoken && b.enabled) Call(b, "OnDisable", null);
            }
        }

        // Moves a subtree into or out of the scenes, as parenting to a scene object or a prefab does.
        internal static void Reparented(Transform t)
        {
            bool inScene = t.parent == null ? InScene(t.gameObject) : InScene(t.parent.gameObject);
            foreach (Transform d in t.Walk())
            {
                if (inScene) Enter(d.gameObject);
                else objects.Remove(d.gameObject);
            }
        }

        internal static void ScheduleDestroy(Object o, float delay) { destroys.Add((o, now + delay)); }

        static void Kill(Object o)
        {
            if (!o) return;
            if (o is GameObject g)
            {
                if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
                foreach (Transform t in g.transform.Walk().ToList())
                {
                    foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>())
                        if (b.awoken && b.enabled && t.gameObject.activeInHierarchy) Call(b, "OnDisable", null);
                    foreach (Behaviour b in t.gameObject.components.OfType<Behaviour>())
                        if (b.awoken) Call(b, "OnDestroy", null);
                    Mark(t.gameObject);
                    objects.Remove(t.gameObject);
                }
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.awoken) Call(b, "OnDestroy", null);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        static void Mark(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
        }

        // Scenes.
        internal static Scene SceneAt(int index) { return index >= 0 && index < scenes.Count ? new Scene(scenes[index].name, index) : new Scene("", index); }
        // Unity matches a scene's name whatever its case; the scene keeps its registered name.
        internal static Scene SceneNamed(string name)
        {
            int index = scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
            return index >= 0 ? SceneAt(index) : new Scene(name, -1);
        }

        internal static void RequestLoad(string name) { pendingLoad = name; }
        internal static AsyncOperation RequestLoadAsync(string name)
        {
            pendingAsync = new AsyncOperation { sceneName = name };
            return pendingAsync;
        }

        static void Load(string name)
        {
            foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList()) Kill(g);
            active = SceneNamed(name);
            building = new List<Behaviour>();
            // A name with no registered scene still clears the old scene and makes an empty scene
            // of that name active; Unity refuses to load a scene that is not in the build.
            if (active.buildIndex >= 0) scenes[active.buildIndex].build();
            List<Behaviour> woken = building;
            building = null;
            foreach (Behaviour b in woken) if (!b.destroyed && InScene(b.gameObject) && b.gameObject.activeInHierarchy) Wake(b);
        }

        // Coroutines: null waits a frame, WaitForSeconds scaled time, AsyncOperation until done,
        // a Coroutine or IEnumerator until it ends.
        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, stack = new Stack<IEnumerator>() };
            c.stack.Push(routine);
            routines.Add(c);
            Resume(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            switch (c.waiting)
            {
                case WaitForSeconds w: return now + 1e-6 >= w.until;
                case AsyncOperation a: return a.isDone;
                case Coroutine inner: return inner.done;
                default: return true;
            }
        }

        static void Resume(Coroutine c)
        {
            while (true)
            {
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; return; }
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogError(e); c.done = true; return; }
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) { c.done = true; return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) w.until = now + w.seconds;
                c.waiting = y;
                return;
            }
        }

        internal static void Later(MonoBehaviour target, string method, float delay) { invokes.Add((target, method, now + delay)); }

        // Instantiate: copies the hierarchy and its components; references into the copied
        // hierarchy point at the copies. Scripts get their public (serialized) fields.
        internal static Object Copy(Object original, Transform parent)
        {
            GameObject root = original is Component oc ? oc.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            foreach (Transform t in root.transform.Walk())
            {
                GameObject g = new GameObject(t.gameObject.name, false) { tag = t.gameObject.tag };
                g.activeSelf_ = t.gameObject.activeSelf_;
                g.transform.CopyFrom(t);
                map[t.gameObject] = g;
                map[t] = g.transform;
                if (t != root.transform) g.transform.SetParent((Transform)map[t.parent], false);
                foreach (Component c in t.gameObject.components.Where(c => !(c is Transform)))
                {
                    Component copy = Clone(c);
                    map[c] = g.Attach(copy);
                }
            }
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform))) Remap(c, map);
            GameObject made = (GameObject)map[root];
            made.name = root.name + "(Clone)";
            if (parent != null) made.transform.SetParent(parent, false);
            else foreach (Transform t in made.transform.Walk()) Enter(t.gameObject);
            if (InScene(made) && made.activeInHierarchy)
                foreach (Behaviour b in made.transform.Walk().SelectMany(t => t.gameObject.components.OfType<Behaviour>()).ToList()) Wake(b);
            return map[original];
        }

        static bool IsScript(Type t) { return t.Assembly != typeof(EngineHost).Assembly; }

        static Component Clone(Component c)
        {
            Type type = c.GetType();
            if (!IsScript(type))
            {
                Component s = (Component)c.Shallow();
                if (s is Behaviour sb) { sb.awoken = false; sb.started = false; }
                if (s is Animator a) a.CopyState();
                return s;
            }
            Component copy = (Component)Activator.CreateInstance(type, true);
            ((Behaviour)copy).enabled = ((Behaviour)c).enabled;
            // Only public fields are copied, so private fields marked SerializeField come back at
            // their defaults, unlike Unity. Public fields Unity would not serialize, such as
            // dictionaries, are carried over here by reference, and a public array of plain values
            // such as int[] stays shared with the original, where Unity gives the copy its own.
            foreach (FieldInfo f in ScriptFields(type))
                if (f.IsPublic) f.SetValue(copy, f.GetValue(c));
            return copy;
        }

        static IEnumerable<FieldInfo> ScriptFields(Type type)
        {
            for (Type t = type; t != null && IsScript(t); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            if (!IsScript(c.GetType())) return;
            // Only references held directly in a field, an array or a generic list are remapped;
            // references inside nested serializable classes keep pointing at the original
            // hierarchy, where Unity remaps those too.
            foreach (FieldInfo f in ScriptFields(c.GetType()))
            {
                object v = f.GetValue(c);
                if (v is Object o && map.TryGetValue(o, out Object to)) f.SetValue(c, to);
                else if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                {
                    Array copy = (Array)arr.Clone();
                    for (int i = 0; i < copy.Length; i++)
                        if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object te)) copy.SetValue(te, i);
                    f.SetValue(c, copy);
                }
                else if (v is IList list && v.GetType().IsGenericType && typeof(Object).IsAssignableFrom(v.GetType().GetGenericArguments()[0]))
                {
                    IList copy = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out Object te) ? te : e);
                    f.SetValue(c, copy);
                }
            }
        }
    }
}
