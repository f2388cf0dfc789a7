// Stand-in for the engine's object model (not the engine's code): Object, GameObject, Component,
// Behaviour and MonoBehaviour with the lifecycle, Invoke, coroutines and SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// GameObjects register with World and hand destruction, cloning, activation changes and
    /// message calls to it; an object flagged destroyed compares equal to null and converts to
    /// false.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        public string name { get; set; } = "";

        static Object Live(Object o) => (o is null || o.destroyed) ? null : o;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Live(o) != null;
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives the bare name, where the engine adds the type in brackets.
        /// </summary>
        public override string ToString() => name;

        /// <summary>Takes effect at the end of the frame (at once outside a frame).</summary>
        public static void Destroy(Object o) => World.Destroy(o);
        /// <summary>
        /// Marks the root of the hierarchy even when given a child, whereas the engine only keeps
        /// root objects and warns for others.
        /// </summary>
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject g = o as GameObject ?? (o as Component)?.gameObject;
            if (g) g.transform.root.gameObject.keepOnLoad = true;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)(Object)World.Clone(ToGameObject(original), position, rotation);
        static GameObject ToGameObject(Object o) => o as GameObject ?? throw new NotSupportedException("stand-in: only GameObjects are instantiated");
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfFlag = true, keepOnLoad, isPrefab;
        internal readonly int serial = World.NextSerial();
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; internal set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.Attach(this);
            components.Add(transform);
            World.Register(this);
        }

        public bool activeSelf => activeSelfFlag;
        public bool activeInHierarchy => !destroyed && activeSelfFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            var before = World.ActiveStates(this);
            activeSelfFlag = value;
            World.ApplyActiveChanges(before);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return null;
        }
        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) return transform is RectTransform r ? r : World.ToRectTransform(this);
            var c = (Component)Activator.CreateInstance(type);
            World.InitSerialized(c);
            c.Attach(this);
            components.Add(c);
            World.Added(c);
            return c;
        }

        public void SendMessage(string methodName, object value = null)
        {
            bool found = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !c.destroyed) found |= World.Call(mb, methodName, value);
            // Throws, where the engine, with its default options, only logs an error for a message
            // nobody receives.
            if (!found) throw new MissingMethodException($"SendMessage {methodName} has no receiver on {name}");
        }

        public static GameObject Find(string name) => World.FindActive(g => g.name == name);
        /// <summary>
        /// No check that the tag is defined; the engine throws for an unknown tag.
        /// </summary>
        public static GameObject FindWithTag(string tag) => World.FindActive(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => World.FindAllActive(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        GameObject owner;
        internal void Attach(GameObject g) { owner = g; name = g.name; }
        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }
        public T GetComponent<T>() where T : class => owner.GetComponent<T>();
        public void SendMessage(string methodName, object value = null) => owner.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool enabledFlag = true;
        public bool enabled
        {
            get => enabledFlag;
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (this is MonoBehaviour mb && mb.awoken && gameObject.activeInHierarchy)
                    World.Call(mb, value ? "OnEnable" : "OnDisable", null);
            }
        }
        internal void SetEnabledSilently(bool v) => enabledFlag = v;
        public bool isActiveAndEnabled => enabledFlag && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<(string method, float due)> invokes = new List<(string, float)>();
        internal readonly List<Routine> routines = new List<Routine>();

        public void Invoke(string methodName, float time) => invokes.Add((methodName, Time.time + time));

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var entry = new Routine { it = routine };
            if (World.Step(entry)) routines.Add(entry);
            return new Coroutine(routine);
        }
        public void StopCoroutine(IEnumerator routine) => routines.RemoveAll(r => ReferenceEquals(r.it, routine));
    }

    public sealed class Coroutine
    {
        internal readonly IEnumerator routine;
        internal Coroutine(IEnumerator r) { routine = r; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        internal float until = float.NaN;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
}
