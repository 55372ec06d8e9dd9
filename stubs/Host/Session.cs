// The host's part of what Unity did: one running game, its frames, the typed commands turned into
// input, and what the screen shows turned into lines of text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Session
{
    static Session current;
    readonly List<string> output = new List<string>();
    readonly Dictionary<Component, string> printed = new Dictionary<Component, string>();
    /// <summary>Texts of objects shown in this frame: printed once it has run.</summary>
    readonly List<Component> shownTexts = new List<Component>();
    int taken;
    bool building;
    /// <summary>The object paths are written under (the canvas in Star); null: root objects' names.</summary>
    Transform root;
    /// <summary>World units of one grid cell for tap.</summary>
    int cell = 3;

    public string Scene { get; private set; }

    static Session()
    {
        EngineLoop.Logged += message => current?.output.Add(message);
        EngineLoop.ActiveSet += (go, value) => current?.OnActiveSet(go, value);
        EngineLoop.TextSet += (c, text) => current?.OnTextSet(c, text);
    }

    public Session(string scene, bool android, string prefsFile)
    {
        current = this;
        EngineLoop.Reset();
        EngineLoop.Platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
        EngineLoop.SetPrefsFile(prefsFile);
        Load(scene);
        Frame();
    }

    /// <summary>The lines printed since the last call.</summary>
    public string TakeOutput()
    {
        var sb = new StringBuilder();
        for (; taken < output.Count; taken++) sb.Append(output[taken]).Append('\n');
        return sb.ToString();
    }

    /// <summary>Runs one command and the frames after it; returns what it printed.</summary>
    public string Run(string line)
    {
        List<string> words = Split(line);
        if (words.Count > 0)
        {
            try
            {
                Command(words);
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                string at = e.StackTrace == null ? string.Empty : " " + e.StackTrace.Split('\n')[0].Trim();
                output.Add(e is ArgumentException ? e.Message : e.GetType().Name + ": " + e.Message + at);
            }
        }
        return TakeOutput();
    }

    void Command(List<string> w)
    {
        string arg1 = w.Count > 1 ? w[1] : null;
        switch (w[0])
        {
            case "key":
                EngineLoop.PressKey(Key(arg1));
                Frame();
                Frame();
                break;
            case "tap":
                EngineLoop.ClickMouse(new Vector3(int.Parse(arg1) * cell, int.Parse(w[2]) * cell, 0));
                Frame();
                Frame();
                break;
            case "click":
                Click(Resolve(arg1), arg1, w.Count > 2 ? float.Parse(w[2], CultureInfo.InvariantCulture) : 0);
                Frame();
                break;
            case "type":
                Field(arg1).text = w.Count > 2 ? string.Join(" ", w.Skip(2)) : string.Empty;
                Frame();
                break;
            case "call":
                Call(Resolve(arg1), w[2], w[3], w.Count > 4 ? w[4] : null);
                Frame();
                break;
            case "wait":
                Wait(float.Parse(arg1, CultureInfo.InvariantCulture));
                break;
            case "map":
                ShowMap();
                break;
            case "look":
                Look(arg1);
                break;
            default:
                output.Add("unknown command: " + w[0]);
                break;
        }
    }

    public void Wait(float seconds)
    {
        // Time moves only in whole frames of EngineLoop.FrameTime, unlike Unity's varying frame
        // length; the count is rounded, so a frame time of 0.02 and a wait of 0.1 give 5 frames,
        // and any wait under half a frame runs none.
        int frames = (int)Math.Round(seconds / EngineLoop.FrameTime);
        for (int i = 0; i < frames; i++) Frame();
    }

    void Frame()
    {
        EngineLoop.Frame();
        Component[] shown = shownTexts.ToArray();
        shownTexts.Clear();
        foreach (Component c in shown) OnTextSet(c, TextOf(c));
        if (EngineLoop.RequestedScene != null)
        {
            string scene = EngineLoop.RequestedScene;
            EngineLoop.RequestedScene = null;
            Load(scene);
            Frame();
        }
    }

    static KeyCode Key(string name)
    {
        switch (name)
        {
            case "w": return KeyCode.W;
            case "a": return KeyCode.A;
            case "s": return KeyCode.S;
            case "d": return KeyCode.D;
            case "g": return KeyCode.G;
            case "up": return KeyCode.UpArrow;
            case "down": return KeyCode.DownArrow;
            case "left": return KeyCode.LeftArrow;
            case "right": return KeyCode.RightArrow;
            case "space": return KeyCode.Space;
            case "escape": return KeyCode.Escape;
        }
        throw new ArgumentException("no key " + name);
    }

    /// <summary>Button onClick; OnButtonPressed down, held N seconds, up; Toggle flipped; dropdown option N.</summary>
    void Click(GameObject go, string path, float n)
    {
        if (!go.activeInHierarchy)
        {
            output.Add(path + " is hidden");
            return;
        }
        TMP_Dropdown dropdown = Own<TMP_Dropdown>(go);
        Toggle toggle = Own<Toggle>(go);
        MonoBehaviour[] pointer = Owned<MonoBehaviour>(go).Where(c => c is IPointerDownHandler).ToArray();
        Button button = Own<Button>(go);
        if (dropdown != null)
        {
            if (n < 0 || n >= dropdown.options.Count) throw new ArgumentException("no option " + n);
            dropdown.value = (int)n;
        }
        else if (toggle != null)
        {
            toggle.isOn = !toggle.isOn;
        }
        else if (pointer.Length > 0)
        {
            // Unity's event system sends pointer down and up only to the topmost object hit by a
            // raycast; here every handler on the object itself gets them with no raycast, and
            // frames for n seconds run between the two.
            foreach (IPointerDownHandler h in pointer) h.OnPointerDown(new PointerEventData(EventSystem.current));
            Wait(n);
            foreach (MonoBehaviour h in pointer) (h as IPointerUpHandler)?.OnPointerUp(new PointerEventData(EventSystem.current));
        }
        else if (button != null)
        {
            // Unity reaches onClick through a pointer click on the topmost raycast target; this
            // calls it directly, so a button covered by another panel still fires here as long as
            // it and its parents are shown and it is interactable.
            if (button.interactable) button.onClick.Invoke();
            else output.Add(path + " can't be clicked now");
        }
        else
        {
            output.Add(path + " has nothing to click");
        }
    }

    /// <summary>What a button wired in the scene calls: a public method of a component or the GameObject.</summary>
    void Call(GameObject go, string component, string method, string arg)
    {
        object target = component == "GameObject"
            ? go
            : Owned<Component>(go).FirstOrDefault(c => c.GetType().Name == component);
        if (target == null) throw new ArgumentException("no " + component + " on " + go.name);
        // Unity's wired calls bind one exact method; this takes the first public instance method
        // of that name with at most one parameter, so reflection's order picks among overloads,
        // and a missing argument becomes the parameter type's default, such as 0 for int or null
        // for string.
        MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
            .FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
        if (info == null) throw new ArgumentException("no " + component + "." + method);
        ParameterInfo[] ps = info.GetParameters();
        object[] values = new object[ps.Length];
        if (ps.Length == 1)
        {
            Type t = ps[0].ParameterType;
            values[0] = arg == null ? (t.IsValueType ? Activator.CreateInstance(t) : null)
                : Convert.ChangeType(arg, t, CultureInfo.InvariantCulture);
        }
        info.Invoke(target, values);
    }

    void ShowMap()
    {
        if (UIManager.manager == null || UIManager.manager.player == null || UIManager.manager.gm == null)
        {
            output.Add("no map");
            return;
        }
        string floor = UIManager.manager.player.GetFloor(false);
        Identity hero = UIManager.manager.gm.GetComponent<Identity>();
        output.Add("floor " + floor + ", hero at " + hero.x + " " + hero.y);
        foreach (List<string> row in Map.GetMap(floor)) output.Add(string.Join(" ", row));
    }

    void Look(string path)
    {
        IEnumerable<Transform> children = path == null
            ? (root != null ? root.Cast<Transform>() : EngineLoop.Roots.Select(g => g.transform))
            : Resolve(path).transform.Cast<Transform>();
        var list = children.ToList();
        foreach (Transform t in list)
        {
            int same = list.Count(o => o.name == t.name);
            string name = same > 1 ? t.name + ":" + (list.Where(o => o.name == t.name).ToList().IndexOf(t) + 1) : t.name;
            Vector3 p = t.position;
            output.Add(name + " (" + p.x + ", " + p.y + ", " + p.z + ") " + (t.gameObject.activeSelf ? "shown" : "hidden"));
        }
    }

    /// <summary>A path under the scene's root object, or starting with a root object's name; a part
    /// written Name:N is the N-th child of that name. Never makes objects.</summary>
    public GameObject Resolve(string path)
    {
        string[] parts = path.Split('/');
        Transform t = root != null ? Walk(root, parts, 0) : null;
        if (t == null)
        {
            foreach (GameObject r in EngineLoop.Roots)
            {
                if (r.name == parts[0]) t = parts.Length == 1 ? r.transform : Walk(r.transform, parts, 1);
                if (t != null) break;
            }
        }
        if (t == null) throw new ArgumentException("no " + path);
        return t.gameObject;
    }

    static Transform Walk(Transform t, string[] parts, int from)
    {
        for (int i = from; i < parts.Length && t != null; i++)
        {
            string name = parts[i];
            int nth = 1;
            int colon = name.LastIndexOf(':');
            if (colon > 0 && int.TryParse(name.Substring(colon + 1), out int k))
            {
                nth = k;
                name = name.Substring(0, colon);
            }
            t = t.Cast<Transform>().Where(c => c.name == name).Skip(nth - 1).FirstOrDefault();
        }
        return t;
    }

    /// <summary>The component on the object itself, without the engine making one.</summary>
    static T Own<T>(GameObject go) where T : Component
    {
        return Owned<T>(go).FirstOrDefault();
    }

    /// <summary>The components on the object itself, not on its children.</summary>
    static IEnumerable<T> Owned<T>(GameObject go) where T : Component
    {
        return go.GetComponentsInChildren<T>(true).Where(c => c.gameObject == go);
    }

    /// <summary>The input field on the path: the scene is not written, so one the scripts have not
    /// asked for yet is made there.</summary>
    InputField Field(string path)
    {
        GameObject go = root != null ? root.Find(path).gameObject : Resolve(path);
        if (!go.activeInHierarchy) throw new ArgumentException(path + " is hidden");
        return go.GetComponent<InputField>();
    }

    static List<string> Split(string line)
    {
        var words = new List<string>();
        var sb = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char ch in line.Trim())
        {
            if (ch == '"') { quoted = !quoted; any = true; }
            else if (ch == ' ' && !quoted)
            {
                if (any) words.Add(sb.ToString());
                sb.Clear();
                any = false;
            }
            else { sb.Append(ch); any = true; }
        }
        if (any) words.Add(sb.ToString());
        return words;
    }

    string PathOf(GameObject go)
    {
        if (root == null) return null;
        var names = new List<string>();
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            if (t == root) return string.Join("/", names);
            names.Insert(0, t.name);
        }
        return null;
    }

    void OnActiveSet(GameObject go, bool value)
    {
        string path = building ? null : PathOf(go);
        if (string.IsNullOrEmpty(path) || !go.transform.parent.gameObject.activeInHierarchy) return;
        output.Add(path + (value ? " shown" : " hidden"));
        foreach (Component c in go.GetComponentsInChildren<Behaviour>(true).Where(c => c is Text || c is TextMeshProUGUI))
        {
            printed.Remove(c);
            if (value && !shownTexts.Contains(c)) shownTexts.Add(c);
        }
    }

    void OnTextSet(Component c, string text)
    {
        string path = building ? null : PathOf(c.gameObject);
        if (path == null || shownTexts.Contains(c) || !c.gameObject.activeInHierarchy || string.IsNullOrEmpty(text) && !printed.ContainsKey(c)) return;
        if (printed.TryGetValue(c, out string last) && last == text) return;
        printed[c] = text;
        output.Add((path.Length == 0 ? c.name : path) + ": " + text);
    }

    static string TextOf(Component c)
    {
        return c is Text t ? t.text : ((TextMeshProUGUI)c).text;
    }
}
