// Stand-in engine core (not the engine's code): keeps the scene's objects and runs the frame as
// the engine does: Awake/OnEnable, Start, Update, Invoke, coroutines, LateUpdate, OnGUI,
// end-of-frame destruction and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class Routine
    {
        public IEnumerator it;
        public object wait;
        public int frame;
    }

    internal static class World
    {
        static int serial;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<Object> toDestroy = new List<Object>();
        internal static bool live;
        // While a scene builder or Instantiate puts objects together, their scripts wait for their Awake.
        static bool building;
        internal static int? pendingLoad;
        internal static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        internal static string activeName = "";

        internal static int NextSerial() => ++serial;

        internal static void Reset()
        {
            foreach (var g in roots.ToArray()) DestroyNow(g, false);
            roots.Clear(); toDestroy.Clear(); scenes.Clear();
            pendingLoad = null; live = building = false; activeName = "";
        }

        static bool InScene(GameObject g) => !g.destroyed && !g.transform.root.gameObject.isPrefab;

        internal static void Register(GameObject g) => roots.Add(g);

        internal static void RootChanged(GameObject g)
        {
            roots.Remove(g);
            if (g.transform.parentT == null && !g.isPrefab && !g.destroyed) roots.Add(g);
        }

        internal static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (var c in g.transform.children.ToArray())
                foreach (var d in Tree(c.gameObject)) yield return d;
        }

        static IEnumerable<GameObject> All() => roots.ToArray().SelectMany(Tree);

        internal static GameObject FindActive(Func<GameObject, bool> match) => All().FirstOrDefault(g => g.activeInHierarchy && match(g));
        internal static List<GameObject> FindAllActive(Func<GameObject, bool> match) => All().Where(g => g.activeInHierarchy && match(g)).ToList();
        internal static IEnumerable<T> Active<T>() where T : class =>
            All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.ToArray()).Where(c => !c.destroyed).OfType<T>();

        // ---- lifecycle ----
        internal static Dictionary<GameObject, bool> ActiveStates(GameObject g) => Tree(g).ToDictionary(x => x, x => x.activeInHierarchy);

        internal static void ApplyActiveChanges(Dictionary<GameObject, bool> before)
        {
            foreach (var pair in before)
            {
                GameObject g = pair.Key;
                if (!InScene(g) || g.activeInHierarchy == pair.Value) continue;
                foreach (var mb in g.components.ToArray().OfType<MonoBehaviour>())
                {
                    if (mb.destroyed) continue;
                    if (g.activeInHierarchy) Wake(mb);
                    else if (mb.awoken)
                    {
                        mb.routines.Clear();
                        if (mb.enabled) Call(mb, "OnDisable", null);
                    }
                }
            }
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                if (building) return;
                mb.awoken = true;
                Call(mb, "Awake", null);
            }
            if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour mb && live && !building && InScene(c.gameObject) && c.gameObject.activeInHierarchy) Wake(mb);
        }

        /// <summary>Wakes every script of the scene's active objects that has not had its Awake yet.</summary>
        internal static void Flush()
        {
            bool was = live;
            live = true;
            foreach (var g in All().ToList())
                if (g.activeInHierarchy)
                    foreach (var mb in g.components.ToArray().OfType<MonoBehaviour>())
                        if (!mb.awoken && !mb.destroyed && g.activeInHierarchy) Wake(mb);
            live = was;
        }

        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        internal static bool Call(MonoBehaviour mb, string name, object arg)
        {
            Type type = mb.GetType();
            bool withArg = arg != null;
            if (!methods.TryGetValue((type, name, withArg), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (withArg ? 1 : 0));
                methods[(type, name, withArg)] = m;
            }
            if (m == null) return false;
            // An exception thrown by a script method leaves Call with its own stack trace and ends
            // the rest of the frame's callbacks. Unity instead logs it and goes on calling the
            // other scripts.
            try
            {
                object result = m.Invoke(mb, withArg ? new[] { arg } : null);
                if (result is IEnumerator routine) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        internal static bool Step(Routine r)
        {
            // Only WaitForSeconds holds a coroutine here. Any other yielded value, a nested
            // coroutine or WaitForEndOfFrame included, resumes it on the next frame. Unity waits
            // for a yielded coroutine to finish and resumes WaitForEndOfFrame later in the same
            // frame.
            if (r.wait is WaitForSeconds w && Time.time < w.until) return true;
            if (!r.it.MoveNext()) return false;
            r.wait = r.it.Current;
            if (r.wait is WaitForSeconds ws) ws.until = Time.time + ws.seconds;
            r.frame = Time.frameCount;
            return true;
        }

        // ---- the frame ----
        internal static void Frame(float dt)
        {
            Flush();
            live = true;
            try
            {
                Time.deltaTime = dt;
                Time.time += dt;
                Time.frameCount++;
                Input.BeginFrame();
                var scripts = Active<MonoBehaviour>().ToList();
                foreach (var mb in scripts)
                    if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed) { mb.started = true; Call(mb, "Start", null); }
                if (Input.GetMouseButtonDown(0) && Camera.main != null)
                {
                    Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
                    if (hit != null)
                        foreach (var mb in hit.gameObject.components.ToArray().OfType<MonoBehaviour>())
                            if (mb.isActiveAndEnabled) Call(mb, "OnMouseDown", null);
                }
                foreach (var mb in scripts)
                    if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Call(mb, "Update", null);
                foreach (var mb in All().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>().ToList())
                {
                    foreach (var inv in mb.invokes.Where(i => i.due <= Time.time + 1e-5f).ToList())
                    {
                        mb.invokes.Remove(inv);
                        if (!mb.destroyed) Call(mb, inv.method, null);
                    }
                    foreach (var r in mb.routines.ToList())
                        if (r.frame < Time.frameCount && mb.routines.Contains(r) && !mb.destroyed && !Step(r)) mb.routines.Remove(r);
                }
                foreach (var mb in Active<MonoBehaviour>().ToList())
                    if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) Call(mb, "LateUpdate", null);
                GUI.drawn.Clear();
                foreach (var mb in Active<MonoBehaviour>().ToList())
                    if (mb.started && mb.isActiveAndEnabled && !mb.destroyed) { GUI.color = Color.white; Call(mb, "OnGUI", null); }
                EndOfFrame();
            }
            finally
            {
                Input.EndFrame();
                live = false;
            }
        }

        static void EndOfFrame()
        {
            while (toDestroy.Count > 0)
            {
                var list = toDestroy.ToList();
                toDestroy.Clear();
                foreach (var o in list) DestroyNow(o, true);
            }
            if (pendingLoad is int index)
            {
                pendingLoad = null;
                LoadNow(index);
            }
        }

        // ---- destruction and scenes ----
        internal static void Destroy(Object o)
        {
            // Outside a frame the object is destroyed at once. Unity delays every Destroy until
            // the current frame's update is over.
            if (o is null || o.destroyed) return;
            if (live) { if (!toDestroy.Contains(o)) toDestroy.Add(o); }
            else DestroyNow(o, true);
        }

        /// <summary>
        /// Destruction here sends only OnDisable and never OnDestroy, which Unity calls on each
        /// destroyed script that had been awoken.
        /// </summary>
        static void DestroyNow(Object o, bool notify)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                var tree = Tree(g).ToList();
                if (notify && InScene(g))
                    foreach (var x in tree.Where(x => x.activeInHierarchy))
                        foreach (var mb in x.components.ToArray().OfType<MonoBehaviour>())
                            if (mb.awoken && mb.enabled && !mb.destroyed) Call(mb, "OnDisable", null);
                g.transform.parentT?.children.Remove(g.transform);
                roots.Remove(g);
                foreach (var x in tree)
                {
                    x.destroyed = true;
                    foreach (var c in x.components) c.destroyed = true;
                }
            }
            else if (o is Component c)
            {
                // A Transform is silently left in place here. Unity refuses to destroy it and logs
                // an error.
                if (c is Transform) return;
                if (notify && c is MonoBehaviour mb && mb.awoken && mb.enabled && c.gameObject.activeInHierarchy) Call(mb, "OnDisable", null);
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        internal static void RequestLoad(int index)
        {
            if (!scenes.ContainsKey(index)) throw new ArgumentException($"stand-in: no scene registered for build index {index}");
            // Outside a frame the new scene is built at once. In Unity a LoadScene call completes
            // only in the next frame.
            if (live) pendingLoad = index;
            else LoadNow(index);
        }

        internal static void LoadNow(int index)
        {
            foreach (var g in roots.ToArray())
                if (!g.keepOnLoad) DestroyNow(g, true);
            var scene = scenes[index];
            activeName = scene.name;
            building = true;
            try { scene.build(); }
            finally { building = false; }
            Flush();
        }

        internal static void MakePrefab(GameObject g)
        {
            foreach (var x in Tree(g)) x.isPrefab = true;
            roots.Remove(g);
        }

        // ---- Instantiate ----
        internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
        {
            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component from, Component to)>();
            building = true;
            GameObject copy = CloneTree(original, null, map, pairs);
            building = false;
            copy.name = original.name + "(Clone)";
            foreach (var (from, to) in pairs) CopyFields(from, to, map);
            if (position is Vector3 p) copy.transform.position = p;
            if (rotation is Quaternion q) copy.transform.rotation = q;
            ApplyActiveChanges(Tree(copy).ToDictionary(x => x, x => false));
            return copy;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var dst = new GameObject(src.name) { tag = src.tag };
            dst.activeSelfFlag = src.activeSelfFlag;
            if (src.transform is RectTransform srt) ToRectTransform(dst).sizeDelta = srt.sizeDelta;
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            if (parent != null)
            {
                roots.Remove(dst);
                dst.transform.parentT = parent;
                parent.children.Add(dst.transform);
            }
            foreach (var c in src.components.ToArray())
            {
                if (c is Transform || c.destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType());
                InitSerialized(n);
                n.Attach(dst);
                dst.components.Add(n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (var child in src.transform.children) CloneTree(child.gameObject, dst.transform, map, pairs);
            return dst;
        }

        static readonly Assembly engine = typeof(World).Assembly;

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b) ((Behaviour)to).SetEnabledSilently(b.enabled);
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t.Assembly == engine || Serialized(f)) f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        /// <summary>A script's field that the engine saves with the scene: public, or marked SerializeField.</summary>
        static bool Serialized(FieldInfo f) =>
            (f.IsPublic && !f.IsDefined(typeof(NonSerializedAttribute))) || f.IsDefined(typeof(SerializeField));

        /// <summary>As the engine's serialization leaves them: no null array, list or string in a script's fields.</summary>
        internal static void InitSerialized(Component c)
        {
            if (c.GetType().Assembly == engine) return;
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!Serialized(f) || f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft == typeof(string)) f.SetValue(c, "");
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
            if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
            {
                var n = (Array)a.Clone();
                for (int i = 0; i < n.Length; i++) n.SetValue(Remap(n.GetValue(i), map), i);
                return n;
            }
            if (v is Array arr) return arr.Clone();
            // Every generic collection is copied here, Dictionary and HashSet included. Unity's
            // serializer skips those types, so a Unity clone keeps such a field's constructor
            // value.
            if (v != null && v.GetType().IsGenericType && v.GetType().Namespace == "System.Collections.Generic")
                return Activator.CreateInstance(v.GetType(), v);
            return v;
        }

        internal static RectTransform ToRectTransform(GameObject g)
        {
            Transform old = g.transform;
            var rt = new RectTransform { localPosition = old.localPosition, localRotation = old.localRotation, localScale = old.localScale };
            rt.Attach(g);
            rt.parentT = old.parentT;
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
            foreach (var c in old.children) { c.parentT = rt; rt.children.Add(c); }
            g.components[g.components.IndexOf(old)] = rt;
            g.transform = rt;
            old.destroyed = true;
            return rt;
        }
    }
}
