// Stand-in for the Unity engine: the player loop - scene loading, frame tick, messages, destruction; hooks for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();
        public static string ActiveScene;
        public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        static string prefsPath;
        public static string PlayerPrefsPath { get { return prefsPath; } set { prefsPath = value; PlayerPrefs.Read(); } }
        public static List<string> GuiButtons { get; private set; } = new List<string>();
        public static IEnumerable<GameObject> SceneObjects { get { return objects.ToArray(); } }

        internal class Inv { public MonoBehaviour o; public string m; public float due, rep; }
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Inv> invokes = new List<Inv>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<(Object o, float t)> destroys = new List<(Object, float)>();
        internal static List<string> clicks = new List<string>();
        internal static bool building, makingPrefab;
        internal static int seq;
        internal static string pendingScene;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        public static GameObject Prefab(string name)
        {
            makingPrefab = true;
            try { return new GameObject(name); } finally { makingPrefab = false; }
        }

        public static void LoadScene(string name)
        {
            if (!Known(name)) return;
            foreach (var g in objects.Where(g => g.transform.p is null && !g.keep).ToArray()) DestroyNow(g);
            ActiveScene = name;
            building = true;
            try { SceneBuilders[name](); } finally { building = false; }
            foreach (var c in objects.ToArray().SelectMany(g => g.comps).OrderBy(c => c.seq).ToArray()) WakeOne(c);
        }
        internal static bool Known(string name)
        {
            if (SceneBuilders.ContainsKey(name)) return true;
            Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
            return false;
        }

        public static void Tick(float seconds)
        {
            Input.Begin();
            Time.Advance(seconds);
            foreach (var b in Behaviours()) if (!b.started && b.awoken && b.isActiveAndEnabled && !b.destroyed) { b.started = true; Send(b, "Start"); }
            foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, "Update");
            foreach (var a in Live<Animator>()) if (a.isActiveAndEnabled) a.Advance(Time.deltaTime);
            foreach (var c in coroutines.ToArray()) if (!c.done && c.frame != Time.frameCount && Ready(c)) Step(c);
            foreach (var i in invokes.ToArray())
            {
                if (i.due > Time.time || !invokes.Contains(i)) continue;
                if (i.rep > 0) i.due += i.rep; else invokes.Remove(i);
                Send(i.o, i.m);
            }
            foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled && !b.destroyed) Send(b, "LateUpdate");
            Triggers();
            GuiButtons = new List<string>();
            // OnGUI is sent once per tick here, whereas Unity calls it at least twice a frame, for
            // the layout and repaint events.
            foreach (var b in Behaviours()) if (b.isActiveAndEnabled && !b.destroyed) Send(b, "OnGUI");
            clicks.Clear();
            for (var due = destroys.Where(d => d.t <= Time.time).ToArray(); due.Length > 0; due = destroys.Where(d => d.t <= Time.time).ToArray())
                foreach (var d in due) { destroys.Remove(d); DestroyNow(d.o); }
            if (pendingScene != null) { var n = pendingScene; pendingScene = null; LoadScene(n); }
            Input.End();
        }

        public static void PressKey(KeyCode k) { Input.nDown.Add(k); Input.once.Add(k); }
        public static void HoldKey(KeyCode k) { Input.nDown.Add(k); }
        public static void ReleaseKey(KeyCode k) { Input.nUp.Add(k); }
        public static void Click(string label) { clicks.Add(label); }

        public static void ResetAll()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.comps) c.destroyed = true; }
            objects.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear(); clicks.Clear(); touching.Clear();
            SceneBuilders = new Dictionary<string, Action>();
            ActiveScene = pendingScene = null;
            GuiButtons = new List<string>();
            building = makingPrefab = false;
            Time.Reset(); Input.Reset(); Resources.cache.Clear();
            prefsPath = null; PlayerPrefs.Read();
        }

        internal static IEnumerable<MonoBehaviour> Behaviours() { return Live<MonoBehaviour>().ToArray(); }
        internal static IEnumerable<T> Live<T>() { return objects.ToArray().SelectMany(g => g.comps.OfType<T>()); }
        internal static IEnumerable<Object> Found(Type t) { return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.Cast<Object>().Prepend(g)).Where(t.IsInstanceOfType); }

        internal static MethodInfo Method(Type type, string name, bool withArg)
        {
            if (methods.TryGetValue((type, name, withArg), out var mi)) return mi;
            for (var t = type; mi == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1);
                mi = ms.FirstOrDefault(m => m.GetParameters().Length == (withArg ? 1 : 0)) ?? ms.FirstOrDefault();
            }
            return methods[(type, name, withArg)] = mi;
        }
        internal static bool Send(Component c, string name, object arg = null)
        {
            if (!(c is MonoBehaviour b) || c.destroyed) return false;
            var mi = Method(c.GetType(), name, arg != null);
            if (mi == null) return false;
            try
            {
                var r = mi.Invoke(c, mi.GetParameters().Length == 0 ? null : new[] { arg });
                if (r is IEnumerator e) b.StartCoroutine(e);
            }
            catch (TargetInvocationException x) { Debug.LogException(x.InnerException); }
            return true;
        }

        internal static void WakeOne(Component c)
        {
            if (c.destroyed || c.go.prefab || !c.go.activeInHierarchy) return;
            if (!c.awoken) { c.awoken = true; Send(c, "Awake"); c.Woken(); }
            if (c is Behaviour b && b.enabled && !b.on && !c.destroyed && c.go.activeInHierarchy) { b.on = true; Send(c, "OnEnable"); }
        }
        internal static void Wake(GameObject g)
        {
            if (building || g.prefab) return;
            foreach (var o in g.Tree(false).ToArray()) foreach (var c in o.comps.ToArray()) WakeOne(c);
        }
        internal static void ActiveChanged(GameObject g, bool was)
        {
            if (building || g.prefab || was == g.activeInHierarchy) return;
            if (!was) { Wake(g); return; }
            foreach (var o in g.Tree().ToArray())
                foreach (var c in o.comps.ToArray())
                {
                    if (c is Behaviour b && b.on) { b.on = false; Send(c, "OnDisable"); }
                    if (c is MonoBehaviour m) Stop(r => r.owner == m);
                }
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            if (o is GameObject g)
            {
                foreach (var k in g.transform.kids.ToArray()) DestroyNow(k.go);
                foreach (var c in g.comps.ToArray()) Kill(c);
                g.destroyed = true;
                g.transform.p?.kids.Remove(g.transform);
                objects.Remove(g);
            }
            else if (o is Component c) { Kill(c); c.go.comps.Remove(c); }
            else o.destroyed = true;
        }
        static void Kill(Component c)
        {
            if (c is Behaviour b && b.on) { b.on = false; Send(c, "OnDisable"); }
            if (c.awoken) Send(c, "OnDestroy");
            c.destroyed = true;
            if (c is MonoBehaviour m) { Stop(r => r.owner == m); invokes.RemoveAll(i => i.o == m); }
        }

        internal static void Step(Coroutine c)
        {
            c.frame = Time.frameCount;
            while (c.st.Count > 0)
            {
                var e = c.st.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception x) { Debug.LogException(x); break; }
                if (!more) { c.st.Pop(); continue; }
                if (e.Current is IEnumerator n) { c.st.Push(n); continue; }
                c.wait = e.Current;
                if (c.wait is WaitForSeconds w) c.until = Time.time + w.s;
                return;
            }
            c.done = true;
            coroutines.Remove(c);
        }
        static bool Ready(Coroutine c)
        {
            if (c.wait is WaitForSeconds) return Time.time >= c.until;
            if (c.wait is WWW w) return w.isDone;
            if (c.wait is Coroutine o) return o.done;
            return true;
        }
        internal static void Stop(Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(which).ToArray()) { c.done = true; coroutines.Remove(c); }
        }

        /// <summary>
        /// Two enabled colliders on different active objects touch when their centres are closer
        /// than the sum of their Radius values, with no Rigidbody or trigger setting checked,
        /// unlike Unity's physics. Only OnTriggerEnter is sent, once when contact begins, and
        /// OnTriggerStay and OnTriggerExit are never sent.
        /// </summary>
        static void Triggers()
        {
            var cs = Live<Collider>().Where(c => c.enabled && c.go.activeInHierarchy).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < cs.Length; i++)
                for (int j = i + 1; j < cs.Length; j++)
                {
                    Collider a = cs[i], b = cs[j];
                    if (a.go == b.go || Vector3.Distance(a.transform.position, b.transform.position) >= a.Radius + b.Radius) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (var m in a.go.comps.ToArray()) Send(m, "OnTriggerEnter", b);
                    foreach (var m in b.go.comps.ToArray()) Send(m, "OnTriggerEnter", a);
                }
            touching = now;
        }
    }
}
