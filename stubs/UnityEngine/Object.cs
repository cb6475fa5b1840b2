// Stand-in for the Unity engine: UnityEngine.Object - null semantics of destroyed objects, Destroy, Instantiate, Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal string nm;
        public string name
        {
            get { return this is Component c && !(c.go is null) ? c.go.nm : nm; }
            set { if (this is Component c && !(c.go is null)) c.go.nm = value; else nm = value; }
        }
        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public override bool Equals(object o) { return o is Object x ? this == x : o is null && destroyed; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return destroyed ? "null" : name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj, float t = 0) { if (!(obj is null)) EngineHost.destroys.Add((obj, Time.time + t)); }
        public static void DestroyImmediate(Object obj) { EngineHost.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            GameObject g = obj as GameObject ?? (obj as Component)?.go;
            if (g && !(g.transform.p is null)) Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
            else if (g) g.keep = true;
        }
        public static T FindObjectOfType<T>() where T : Object { return EngineHost.Found(typeof(T)).Cast<T>().FirstOrDefault(); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, false); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays = false) where T : Object { return (T)Clone(original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return Instantiate(original, position, rotation, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, false, t => { t.position = position; t.rotation = rotation; });
        }

        static Object Clone(Object orig, Transform parent, bool world, Action<Transform> place = null)
        {
            GameObject g = orig as GameObject ?? (orig as Component)?.go;
            // Anything not on a GameObject is copied member by member and shallowly, unlike Unity,
            // which copies only its serialized data.
            if (g is null) { var o = (Object)orig.MemberwiseClone(); o.nm = orig.nm + "(Clone)"; return o; }
            var map = new Dictionary<Object, Object>();
            var root = CopyTree(g, map);
            root.nm = g.nm + "(Clone)";
            root.transform.SetParent(parent, world);
            place?.Invoke(root.transform);
            foreach (var p in map) if (p.Key is Component c && !(c is Transform)) CopyFields(c, p.Value, map);
            EngineHost.Wake(root);
            return map[orig];
        }
        static GameObject CopyTree(GameObject g, Dictionary<Object, Object> map)
        {
            var n = new GameObject(g.nm) { tag = g.tag, active = g.active };
            map[g] = n; map[g.transform] = n.transform;
            n.transform.localPosition = g.transform.localPosition;
            n.transform.localRotation = g.transform.localRotation;
            n.transform.localScale = g.transform.localScale;
            foreach (var c in g.comps)
                if (!(c is Transform)) { var k = map[c] = n.Attach(c.GetType()); if (c is Behaviour b) ((Behaviour)k).en = b.en; }
            foreach (Transform k in g.transform) CopyTree(k.go, map).transform.SetParent(n.transform, false);
            return n;
        }
        /// <summary>
        /// Copies every instance field, public or private, serialized or not, unlike Unity, which
        /// clones only serialized fields and leaves the rest at their defaults.
        /// </summary>
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            for (var t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(dst, Remap(f.GetValue(src), map));
        }
        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out var n) ? n : o;
            if (v is Array a)
            {
                var b = (Array)a.Clone();
                for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
                return b;
            }
            if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var r = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in l) r.Add(Remap(x, map));
                return r;
            }
            return v;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type t) { var o = (ScriptableObject)Activator.CreateInstance(t, true); o.nm = ""; return o; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class SerializeField : Attribute { }
    public class HideInInspector : Attribute { }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
