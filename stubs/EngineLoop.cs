// Stand-in for the Unity engine's player loop: the scene's root objects, the life cycle calls
// (Awake, OnEnable, Start, Update, OnDisable), coroutines on a simulated clock, deferred Destroy,
// and the hooks through which the host (stubs/Host) feeds input and reads what the screen shows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static long frame;
        static bool endOfFrame;

        /// <summary>Debug.Log lines and engine messages.</summary>
        public static event Action<string> Logged;
        /// <summary>A script called SetActive on the object (the new activeSelf).</summary>
        public static event Action<GameObject, bool> ActiveSet;
        /// <summary>A Text or TMP text was given a text.</summary>
        public static event Action<Component, string> TextSet;

        /// <summary>The scene a script asked for (Application.LoadLevel, an activated async load).</summary>
        public static string RequestedScene;
        public static RuntimePlatform Platform = RuntimePlatform.LinuxPlayer;

        public static IReadOnlyList<GameObject> Roots { get { return roots; } }

        /// <summary>Empties the scene, its prefabs and what runs in it, before another scene is built.</summary>
        public static void Clear()
        {
            foreach (GameObject root in roots.ToArray()) DestroyNow(root);
            roots.Clear();
            behaviours.Clear();
            coroutines.Clear();
            doomed.Clear();
            prefabs.Clear();
            loads.Clear();
        }

        /// <summary>A fresh start: an empty scene, the clock at zero, no input.</summary>
        public static void Reset()
        {
            Clear();
            frame = 0;
            RequestedScene = null;
            Input.Clear();
        }

        /// <summary>Runs one frame of 1/50 s: Start, Update, coroutines, end of frame, Destroy.</summary>
        public static void Frame()
        {
            // Each frame advances the clock by a fixed 0.02 s regardless of real time, unlike
            // Unity's measured frame times.
            frame++;
            // Scripts made by a Start start in the same frame, before any Update.
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (Runs(b) && b.started) Call(b, "Update");
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.Due(Time.time, frame)) Step(c);
            }
            endOfFrame = true;
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.wait is WaitForEndOfFrame && c.frame <= frame && !c.done) Step(c);
            }
            endOfFrame = false;
            foreach (AsyncOperation load in loads.ToArray()) load.Advance();
            foreach (KeyValuePair<Object, double> d in doomed.ToArray())
            {
                if (d.Value <= Time.time + 1e-6)
                {
                    doomed.Remove(d);
                    DestroyNow(d.Key);
                }
            }
            // Keys and clicks set before a Frame call count for that frame only.
            Input.Clear();
        }

        static bool Runs(MonoBehaviour b)
        {
            return !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy;
        }

        public static void Log(string message)
        {
            Logged?.Invoke(message);
        }

        internal static void ActiveChanged(GameObject go, bool value) { ActiveSet?.Invoke(go, value); }

        internal static void TextChanged(Component c, string text) { TextSet?.Invoke(c, text); }

        public static void PressKey(KeyCode key) { Input.keys.Add(key); }

        public static void ClickMouse(Vector3 screenPosition)
        {
            Input.mouse = true;
            Input.mousePosition = screenPosition;
        }

        /// <summary>Registers a prefab that Resources.Load serves under the path; it leaves the scene.</summary>
        public static void RegisterPrefab(string path, GameObject prefab)
        {
            prefab.transform.SetParent(null, false);
            roots.Remove(prefab);
            prefab.isAsset = true;
            prefabs[path] = prefab;
        }

        public static void SetPrefsFile(string path) { PlayerPrefs.Open(path); }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour b) behaviours.Add(b);
        }

        /// <summary>Engine types (not the game's own scripts) are added when first asked for.</summary>
        internal static bool MadeOnRequest(Type t)
        {
            return typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t.Assembly == typeof(EngineLoop).Assembly
                && t.Namespace != null && t != typeof(Transform) && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component);
        }

        /// <summary>Awake (once) then OnEnable, for a component whose object is active in the scene.</summary>
        internal static void Wake(Component c)
        {
            if (!(c is Behaviour b) || b.destroyed) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        /// <summary>Runs the life cycle calls after the object's activeInHierarchy may have changed.</summary>
        internal static void Activate(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (was == now) return;
            var affected = new List<Component>();
            Gather(go.transform, affected, true);
            foreach (Component c in affected)
            {
                if (now) Wake(c);
                else if (c is Behaviour b)
                {
                    if (b.awoken && b.enabled) Call(b, "OnDisable");
                    if (b is MonoBehaviour m) StopCoroutines(m);
                }
            }
        }

        static void Gather(Transform t, List<Component> list, bool top)
        {
            if (!top && !t.gameObject.activeSelf) return;
            list.AddRange(t.gameObject.components);
            foreach (Transform child in t.children.ToArray()) Gather(child, list, false);
        }

        internal static void Call(Behaviour b, string method)
        {
            if (!(b is MonoBehaviour)) return;
            Type type = b.GetType();
            string key = type.FullName + "." + method;
            if (!methods.TryGetValue(key, out MethodInfo info))
            {
                for (Type t = type; info == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = info;
            }
            if (info == null) return;
            object result = Guard(() => info.Invoke(b, null));
            // Any life-cycle method returning an IEnumerator becomes a coroutine here, whereas
            // Unity does this for Start and not for Awake, OnEnable or Update.
            if (result is IEnumerator routine) StartCoroutine((MonoBehaviour)b, routine);
        }

        /// <summary>As in Unity, an exception in a script is logged and the game goes on.</summary>
        static object Guard(Func<object> action)
        {
            try
            {
                return action();
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                string at = e.StackTrace == null ? string.Empty : e.StackTrace.Split('\n')[0].Trim();
                Log(e.GetType().Name + ": " + e.Message + " " + at);
                return null;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine(owner, routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == owner) Finish(c);
            }
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
        }

        static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
            {
                Finish(c);
                return;
            }
            while (!c.done && c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more = false;
                bool failed = true;
                Guard(() => { more = top.MoveNext(); failed = false; return null; });
                if (failed) break;
                if (!more)
                {
                    c.stack.Pop();
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    c.stack.Push(nested);
                    continue;
                }
                c.wait = top.Current;
                c.frame = frame + (endOfFrame ? 1 : 0);
                c.since = Time.time;
                return;
            }
            Finish(c);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj) doomed.Add(new KeyValuePair<Object, double>(obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                bool was = go.activeInHierarchy;
                go.active = false;
                Activate(go, was);
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                roots.Remove(go);
                MarkDestroyed(go);
            }
            else if (obj is Component c)
            {
                if (c is Behaviour b && b.awoken && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
                if (c is MonoBehaviour m) StopCoroutines(m);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour m) behaviours.Remove(m);
            }
            foreach (Transform child in go.transform.children) MarkDestroyed(child.gameObject);
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal long frame;
        internal float since;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        /// <summary>Whether the thing it waits for has come, in the coroutine pass after Update.</summary>
        internal bool Due(float now, long currentFrame)
        {
            if (done || wait is WaitForEndOfFrame || frame >= currentFrame) return false;
            if (wait is WaitForSeconds w) return now - since >= w.seconds - 1e-4f;
            // Anything else yielded, a Coroutine or an AsyncOperation included, resumes in the
            // next frame, unlike Unity, which waits for a yielded Coroutine or AsyncOperation to
            // finish.
            return true;
        }
    }
}
