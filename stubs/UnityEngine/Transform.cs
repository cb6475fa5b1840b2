// Stand-in for the Unity engine: Transform and RectTransform - hierarchy, local/world position, rotation, scale.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform p;
        internal List<Transform> kids = new List<Transform>();
        Vector3 lp, ls = Vector3.one;
        Quaternion lr = Quaternion.identity;

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = Quaternion.Dot(value, value) == 0 ? Quaternion.identity : value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Vector3 position
        {
            get { return p is null ? lp : p.TransformPoint(lp); }
            set { lp = p is null ? value : p.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return p is null ? lr : p.rotation * lr; }
            set { lr = p is null ? value : Quaternion.Inverse(p.rotation) * value; }
        }
        public Vector3 lossyScale { get { return p is null ? ls : Vector3.Scale(p.lossyScale, ls); } }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 TransformPoint(Vector3 v)
        {
            var l = lr * Vector3.Scale(ls, v) + lp;
            return p is null ? l : p.TransformPoint(l);
        }
        public Vector3 InverseTransformPoint(Vector3 v)
        {
            var l = Quaternion.Inverse(lr) * ((p is null ? v : p.InverseTransformPoint(v)) - lp);
            return new Vector3(Div(l.x, ls.x), Div(l.y, ls.y), Div(l.z, ls.z));
        }
        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
        public void Rotate(Vector3 axis, float angle) { lr = lr * Quaternion.AngleAxis(angle, axis); }

        public Transform parent { get { return p; } set { SetParent(value); } }
        public int childCount { get { return kids.Count; } }
        public Transform GetChild(int index) { return kids[index]; }
        public IEnumerator GetEnumerator() { return kids.ToList().GetEnumerator(); }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (var s in n.Split('/')) if ((t = t.kids.FirstOrDefault(k => k.go.nm == s)) is null) return null;
            return t;
        }
        public void SetParent(Transform parent, bool worldPositionStays = true)
        {
            for (var t = parent; !(t is null); t = t.p) if (ReferenceEquals(t, this)) return;
            Vector3 wp = position, wsc = lossyScale;
            Quaternion wr = rotation;
            bool was = go.activeInHierarchy;
            p?.kids.Remove(this);
            p = parent;
            parent?.kids.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                var ps = p is null ? Vector3.one : p.lossyScale;
                ls = new Vector3(Div(wsc.x, ps.x), Div(wsc.y, ps.y), Div(wsc.z, ps.z));
            }
            if (!(p is null) && p.go.prefab && !go.prefab)
                foreach (var g in go.Tree()) { g.prefab = true; EngineHost.objects.Remove(g); }
            EngineHost.ActiveChanged(go, was);
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// Plain fields that move and size nothing, unlike Unity, where they drive the rect's
        /// layout.
        /// </summary>
        public Vector2 anchoredPosition, sizeDelta;
    }
}
