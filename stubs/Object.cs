// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        string objectName = string.Empty;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return ReferenceEquals(this, other); }

        public override int GetHashCode() { return base.GetHashCode(); }

        /// <summary>
        /// Returns the bare name in this stub; Unity's ToString adds the type in parentheses after
        /// the name.
        /// </summary>
        public override string ToString() { return name; }

        public static T Instantiate<T>(T original) where T : Object
        {
            return Clone(original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return Clone(original, parent, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return Clone(original, parent, true, position, rotation);
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            EngineLoop.ScheduleDestroy(obj, t);
        }

        /// <summary>Copies a GameObject (or the GameObject of a component) with its children and
        /// components; references inside the copy to the original's own parts point at the copy.</summary>
        static T Clone<T>(T original, Transform parent, bool placed, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : original as GameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(source, map);
            foreach (Object o in map.Values)
            {
                if (o is Component comp && !(o is Transform)) RemapFields(comp, map);
            }
            copy.name = source.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            if (placed)
            {
                copy.transform.position = position;
                copy.transform.rotation = rotation;
            }
            else if (parent == null)
            {
                copy.transform.position = source.transform.position;
                copy.transform.rotation = source.transform.rotation;
            }
            copy.limbo = false;
            if (parent == null) EngineLoop.roots.Add(copy);
            EngineLoop.Activate(copy, false);
            return (T)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false);
            copy.tag = source.tag;
            copy.active = source.active;
            map[source] = copy;
            Transform st = source.transform, ct = copy.transform;
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;
            if (st is RectTransform srt) copy.UseRectTransform().sizeDelta = srt.sizeDelta;
            map[st] = copy.transform;
            foreach (Component comp in source.components)
            {
                if (comp is Transform) continue;
                // Copies every field of the component, serialized or not; Unity's Instantiate
                // copies only serialized fields and leaves the rest at their initial values.
                Component cc = (Component)comp.MemberwiseClone();
                cc.Reset(copy);
                copy.components.Add(cc);
                map[comp] = cc;
                EngineLoop.Register(cc);
            }
            foreach (Transform child in st.children)
            {
                GameObject cg = CopyTree(child.gameObject, map);
                cg.transform.SetParent(copy.transform, false);
                cg.limbo = false;
            }
            return copy;
        }

        static void RemapFields(Component comp, Dictionary<Object, Object> map)
        {
            for (Type t = comp.GetType(); t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(comp);
                    if (value is Object o && map.TryGetValue(o, out Object mapped))
                        f.SetValue(comp, mapped);
                    else if (value is UnityEventBase)
                        f.SetValue(comp, Activator.CreateInstance(value.GetType()));
                }
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool isAsset;
        /// <summary>Set while the engine builds an object that is not yet in the scene.</summary>
        internal bool limbo;
        internal readonly long serial;
        static long nextSerial;

        /// <summary>
        /// Any string can be set as a tag in this stub; Unity throws when the tag is not defined in
        /// the Tag Manager.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool root)
        {
            this.name = name;
            serial = ++nextSerial;
            transform = new Transform();
            transform.Reset(this);
            components.Add(transform);
            if (root) EngineLoop.roots.Add(this);
            else limbo = true;
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!active || destroyed) return false;
                Transform p = transform.parent;
                return p == null ? !isAsset && !limbo : p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            EngineLoop.ActiveChanged(this, value);
            EngineLoop.Activate(this, was);
        }

        public bool CompareTag(string t) { return tag == t; }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.Reset(this);
            components.Add(c);
            EngineLoop.Register(c);
            if (activeInHierarchy) EngineLoop.Wake(c);
            return c;
        }

        public T GetComponent<T>()
        {
            // Asking for a RectTransform turns any Transform into one in this stub; Unity returns
            // null when the object has a plain Transform.
            if (typeof(T) == typeof(RectTransform)) return (T)(object)UseRectTransform();
            foreach (Component c in components)
            {
                if (c is T t) return t;
            }
            // In this stub a missing component of a type that EngineLoop.MadeOnRequest accepts is
            // added and returned; Unity returns null.
            if (EngineLoop.MadeOnRequest(typeof(T))) return (T)(object)AddComponent(typeof(T));
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            // Searches inactive children too; Unity's GetComponentInChildren returns only
            // components found on active GameObjects.
            T found = Search<T>(transform);
            if (found == null && EngineLoop.MadeOnRequest(typeof(T))) return (T)(object)AddComponent(typeof(T));
            return found;
        }

        static T Search<T>(Transform t)
        {
            foreach (Component c in t.gameObject.components)
            {
                if (c is T found) return found;
            }
            foreach (Transform child in t.children)
            {
                T found = Search<T>(child);
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(transform, list, includeInactive);
            return list.ToArray();
        }

        static void Collect<T>(Transform t, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            foreach (Component c in t.gameObject.components)
            {
                if (c is T found) list.Add(found);
            }
            foreach (Transform child in t.children) Collect(child, list, includeInactive);
        }

        /// <summary>UI objects carry a RectTransform in place of a Transform: asking for one swaps it in.</summary>
        internal RectTransform UseRectTransform()
        {
            if (transform is RectTransform rt) return rt;
            Transform old = transform;
            rt = new RectTransform();
            rt.Reset(this);
            rt.localPosition = old.localPosition;
            rt.localRotation = old.localRotation;
            rt.localScale = old.localScale;
            rt.parentTransform = old.parentTransform;
            rt.children.AddRange(old.children);
            foreach (Transform child in rt.children) child.parentTransform = rt;
            if (old.parentTransform != null)
            {
                List<Transform> siblings = old.parentTransform.children;
                siblings[siblings.IndexOf(old)] = rt;
            }
            components[components.IndexOf(old)] = rt;
            transform = rt;
            return rt;
        }

        /// <summary>
        /// Matches a bare name only; Unity's GameObject.Find also follows a path separated by '/'.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject root in EngineLoop.roots.ToArray())
            {
                GameObject found = FindIn(root.transform, name);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject FindIn(Transform t, string name)
        {
            if (!t.gameObject.activeInHierarchy) return null;
            if (t.name == name) return t.gameObject;
            foreach (Transform child in t.children)
            {
                GameObject found = FindIn(child, name);
                if (found != null) return found;
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }

        internal virtual void Reset(GameObject owner)
        {
            gameObject = owner;
            destroyed = false;
        }

        public Transform transform { get { return gameObject.transform; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public bool CompareTag(string t) { return gameObject.tag == t; }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        internal override void Reset(GameObject owner)
        {
            base.Reset(owner);
            awoken = false;
            started = false;
        }

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) EngineLoop.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopCoroutines(this);
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>World position; a child's position adds its parent's (translation only).</summary>
        public Vector3 position
        {
            // Unity also applies the parent's rotation and scale to the local position.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (newParent == parentTransform) return;
            bool was = gameObject.activeInHierarchy;
            Vector3 world = position;
            Quaternion worldRotation = rotation;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else EngineLoop.roots.Remove(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else if (!gameObject.isAsset && !gameObject.limbo) EngineLoop.roots.Add(gameObject);
            if (worldPositionStays)
            {
                position = world;
                rotation = worldRotation;
            }
            if (!gameObject.limbo) EngineLoop.Activate(gameObject, was);
        }

        /// <summary>Finds the child on the path; a missing object on the path is made there.</summary>
        public Transform Find(string path)
        {
            // Unity's Transform.Find returns null for a missing child instead of making one.
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (child.name == part) { next = child; break; }
                }
                if (next == null)
                {
                    var made = new GameObject(part, false);
                    made.transform.SetParent(t, false);
                    made.limbo = false;
                    next = made.transform;
                }
                t = next;
            }
            return t;
        }

        public Transform GetChild(int index) { return children[index]; }

        public int childCount { get { return children.Count; } }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }
}
