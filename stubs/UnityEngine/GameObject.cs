// Stand-in for the Unity engine: GameObject, Component, Behaviour, MonoBehaviour (messages, Invoke, coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal bool prefab, keep, active = true;
        internal List<Component> comps = new List<Component>();
        public Transform transform { get; }
        public string tag = "Untagged";

        public GameObject(string name)
        {
            nm = name;
            prefab = EngineHost.makingPrefab;
            transform = (Transform)Attach(typeof(Transform));
            if (!prefab) EngineHost.objects.Add(this);
        }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.p is null || transform.p.go.activeInHierarchy); } }
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            EngineHost.ActiveChanged(this, was);
        }

        internal Component Attach(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = this; c.seq = EngineHost.seq++;
            comps.Add(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            var c = Attach(t);
            if (!EngineHost.building && !prefab) EngineHost.WakeOne(c);
            return c;
        }
        public T GetComponent<T>() { return comps.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type t) { return comps.FirstOrDefault(t.IsInstanceOfType); }
        public T[] GetComponents<T>() { return comps.OfType<T>().ToArray(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Tree(includeInactive).SelectMany(g => g.comps.OfType<T>()).ToArray(); }
        public T GetComponentInParent<T>()
        {
            // Walks up through inactive ancestors too, unlike Unity, whose GetComponentInParent
            // without includeInactive returns only components on active GameObjects.
            for (var t = transform; !(t is null); t = t.p) { var c = t.go.GetComponent<T>(); if (c != null) return c; }
            return default(T);
        }
        internal IEnumerable<GameObject> Tree(bool inactive = true)
        {
            if (!inactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (var k in transform.kids.ToArray()) foreach (var g in k.go.Tree(inactive)) yield return g;
        }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool got = false;
            foreach (var c in comps.ToArray()) got |= EngineHost.Send(c, methodName, value);
            if (!got && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            bool abs = name.StartsWith("/");
            string n = name.TrimStart('/');
            return EngineHost.objects.FirstOrDefault(g => g.activeInHierarchy && (g.Path() == n || !abs && g.Path().EndsWith("/" + n)));
        }
        string Path() { return transform.p is null ? nm : transform.p.go.Path() + "/" + nm; }
        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) { return EngineHost.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray(); }
        /// <summary>
        /// An undefined tag gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken;
        internal int seq;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type t) { return go.GetComponent(t); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { go.SendMessage(methodName, value, options); }
        internal virtual void Woken() { }
    }

    public class Behaviour : Component
    {
        internal bool en = true;
        internal bool on;
        public bool enabled
        {
            get { return en; }
            set
            {
                en = value;
                if (value && !on && awoken && go.activeInHierarchy) { on = true; EngineHost.Send(this, "OnEnable"); }
                else if (!value && on) { on = false; EngineHost.Send(this, "OnDisable"); }
            }
        }
        public bool isActiveAndEnabled { get { return en && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineHost.invokes.Add(new EngineHost.Inv { o = this, m = methodName, due = Time.time + time, rep = repeatRate });
        }
        public bool IsInvoking(string methodName) { return EngineHost.invokes.Any(i => i.o == this && i.m == methodName); }
        public bool IsInvoking() { return EngineHost.invokes.Any(i => i.o == this); }
        public void CancelInvoke() { EngineHost.invokes.RemoveAll(i => i.o == this); }
        public void CancelInvoke(string methodName) { EngineHost.invokes.RemoveAll(i => i.o == this && i.m == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = this };
            c.st.Push(routine);
            EngineHost.coroutines.Add(c);
            EngineHost.Step(c);
            return c;
        }
        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            var m = EngineHost.Method(GetType(), methodName, value != null);
            var c = StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
            if (c != null) c.method = methodName;
            return c;
        }
        public void StopCoroutine(Coroutine routine) { EngineHost.Stop(c => c == routine); }
        public void StopCoroutine(IEnumerator routine) { EngineHost.Stop(c => c.st.Contains(routine)); }
        public void StopCoroutine(string methodName) { EngineHost.Stop(c => c.owner == this && c.method == methodName); }
        public void StopAllCoroutines() { EngineHost.Stop(c => c.owner == this); }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> st = new Stack<IEnumerator>();
        internal object wait;
        internal float until;
        internal bool done;
        internal int frame = -1;
        internal string method;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float s;
        public WaitForSeconds(float seconds) { s = seconds; }
    }
}
