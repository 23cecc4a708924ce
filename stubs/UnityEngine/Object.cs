/*
 * Stand-in for UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour (Unity is
 * not here). A destroyed object compares equal to null; Destroy takes effect at the end of the
 * frame; components get Awake, OnEnable, Start, Update, OnDisable and OnDestroy in Unity's order,
 * non-public ones included.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideAndDontSave = 61 }

    public class Object
    {
        internal bool destroyed;
        string _name;
        public virtual string name { get => _name; set => _name = value; }
        public HideFlags hideFlags { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static void Destroy(Object obj, float t = 0f)
        {
            if (obj) Host.pendingDestroy.Add((obj, Time.time + t));
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.transform.root.gameObject.dontDestroy = true;
        }

        internal virtual void DestroyNow() { destroyed = true; }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in Host.objects)
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (var c in go.components)
                        if (type.IsInstanceOfType(c) && c) return c;
            return null;
        }
        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            var go = ((original as GameObject) ?? (original as Component).gameObject).Clone(parent);
            go.transform.position = position;
            go.transform.rotation = rotation;
            go.Activate();
            return original is GameObject ? go as T : go.GetComponent(original.GetType()) as T;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponent(Type t) => gameObject.GetComponent(t);
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is Behaviour b && b.awoken && b.isActiveAndEnabled) b.Call("OnDisable");
            if (this is Behaviour b2 && b2.awoken) b2.Call("OnDestroy");
            destroyed = true;
            gameObject.components.Remove(this);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal void Call(string method)
        {
            var key = (GetType(), method);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = GetType(); t != null && m == null; t = t.BaseType)
                    m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            if (m == null) return;
            try { m.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;
        internal bool awoken, started;
        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (!awoken || !gameObject.activeInHierarchy) return;
                if (value) { Call("OnEnable"); Host.pendingStart.Add(this); } else Call("OnDisable");
            }
        }
        public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var state = new CoroutineState { owner = this };
            state.stack.Push(routine);
            Host.Step(state);
            if (!state.done) Host.coroutines.Add(state);
            return new Coroutine { state = state };
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool dontDestroy, activeSelfFlag = true;
        /// Scene and placeholder objects carry the engine's own components (Image, Text, ...).
        internal bool placeholder;
        /// <summary>
        /// Any string is accepted as a tag here; Unity throws when a tag is set that the project
        /// has not defined.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            // Every object here gets a RectTransform, while Unity gives a new GameObject a plain
            // Transform.
            transform = new RectTransform { gameObject = this };
            Host.objects.Add(this);
            foreach (var t in components) AddComponent(t);
        }

        public bool activeSelf => activeSelfFlag;
        public bool activeInHierarchy => !destroyed && activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            // A destroyed object ignores SetActive here; in Unity a call on a destroyed GameObject
            // throws a MissingReferenceException.
            if (activeSelfFlag == value || destroyed) return;
            bool was = activeInHierarchy;
            if (!value) { if (was) Deactivate(); activeSelfFlag = false; }
            else { activeSelfFlag = true; if (!was && activeInHierarchy) Activate(); }
        }

        IEnumerable<GameObject> Tree() => new[] { this }.Concat(transform.children.ToArray().SelectMany(c => c.gameObject.Tree()));

        internal void Activate()
        {
            if (Host.building) return;
            foreach (var go in Tree().ToList())
            {
                if (!go.activeInHierarchy) continue;
                foreach (var c in go.components.ToArray())
                    if (c is Behaviour b && !b.destroyed) Wake(b);
            }
        }

        static void Wake(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; b.Call("Awake"); }
            if (b && b.enabled && b.gameObject.activeInHierarchy)
            {
                b.Call("OnEnable");
                if (!b.started && !Host.pendingStart.Contains(b)) Host.pendingStart.Add(b);
            }
        }

        void Deactivate()
        {
            foreach (var go in Tree().ToList())
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        if (c is Behaviour b && b.awoken && b.enabled) b.Call("OnDisable");
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in components.ToArray()) c.DestroyNow();
            destroyed = true;
            if (transform.parent != null) transform.parent.children.Remove(transform);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            if (c is Transform) return transform;
            components.Add(c);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) AddComponent(r.type);
            if (c is Behaviour b && activeInHierarchy && !Host.building) Wake(b);
            return c;
        }

        public Component GetComponent(Type type)
        {
            if (type.IsInstanceOfType(transform)) return transform;
            foreach (var c in components) if (type.IsInstanceOfType(c) && c) return c;
            // On a scene or placeholder object a missing UnityEngine component is created and
            // returned; Unity's GetComponent returns null and never adds one.
            if (placeholder && type.Namespace != null && type.Namespace.StartsWith("UnityEngine") && !type.IsAbstract)
                return AddComponent(type);
            return null;
        }
        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public T GetComponentInChildren<T>()
        {
            // Tree() also walks inactive children, so their components are returned here; Unity's
            // GetComponentInChildren skips inactive objects unless asked to include them.
            foreach (var go in Tree())
                foreach (var c in go.components) if (c is T t && c) return t;
            return GetComponent<T>();
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                foreach (var c in t.gameObject.components) if (c is T found && c) return found;
            return GetComponent<T>();
        }

        public static GameObject Find(string name)
        {
            // Only the plain name is compared; Unity also reads a name with slashes as a path down
            // the hierarchy.
            return Host.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
        }
        /// <summary>
        /// A tag the project never defined gives null here; Unity throws for it.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Host.objects.FirstOrDefault(o => !o.destroyed && o.tag == tag && o.activeInHierarchy);

        internal GameObject Clone(Transform parent)
        {
            var map = new Dictionary<object, object>();
            var copy = CloneTree(parent, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component src && !(src is Transform))
                    CopyFields(src, (Component)pair.Value, map);
            return copy;
        }

        GameObject CloneTree(Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, placeholder = placeholder, activeSelfFlag = activeSelfFlag };
            map[this] = copy; map[transform] = copy.transform;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = transform.localPosition;
                        foreach (var c in components)
            {
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = copy;
                copy.components.Add(nc);
                map[c] = nc;
            }
            foreach (var child in transform.children.ToArray()) child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            for (var t = src.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Fields declared on Behaviour are skipped, so a clone of a disabled component
                    // starts enabled; Unity's Instantiate keeps the enabled state.
                    if (f.DeclaringType == typeof(Behaviour)) continue;
                    var v = f.GetValue(src);
                    // Every instance field is copied, private ones included, and lists or other
                    // references outside the cloned tree are shared with the original; Unity
                    // copies only serialized fields and gives a clone its own serialized lists.
                    f.SetValue(dst, v != null && map.TryGetValue(v, out var mapped) ? mapped : v);
                }
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;
        public RequireComponent(Type t) { type = t; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class CreateAssetMenu : Attribute { }
}
