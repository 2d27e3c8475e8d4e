// Stand-in for UnityEngine (Unity engine API): Transform, the parent/children hierarchy with local and world placement.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 lp, ls = Vector3.one;
        internal Quaternion lr = Quaternion.identity;

        public Transform parent { get => _parent; set => SetParent(value); }
        public Transform root { get { var t = this; while (t._parent != null) t = t._parent; return t; } }
        public int childCount => children.Count;
        /// <summary>
        /// On a placeholder, an index past the end creates blank children up to that index. Unity
        /// throws when the index is out of range.
        /// </summary>
        public Transform GetChild(int index) { while (index >= children.Count && go.IsPlaceholder) Engine.NewPlaceholder("child" + children.Count, this, go.phDepth); return children[index]; }
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public virtual Vector3 localPosition { get => lp; set => lp = value; }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Quaternion localRotation { get => lr; set => lr = value; }
        public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
        public Vector3 lossyScale => _parent == null ? ls : Vector3.Scale(_parent.lossyScale, ls);
        public Quaternion rotation
        {
            get => _parent == null ? lr : _parent.rotation * lr;
            set => lr = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p) => Div(Quaternion.Inverse(rotation) * (p - position), lossyScale);
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public void Translate(Vector3 translation) => position += TransformDirection(translation);
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
        static Vector3 Div(Vector3 a, Vector3 s) => new Vector3(s.x == 0 ? 0 : a.x / s.x, s.y == 0 ? 0 : a.y / s.y, s.z == 0 ? 0 : a.z / s.z);

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            Vector3 wp = position, sc = lossyScale; Quaternion wr = rotation;
            bool prefab = root.gameObject.isPrefab;
            Engine.Change(go, () =>
            {
                _parent?.children.Remove(this);
                _parent = p;
                p?.children.Add(this);
                if (p == null) go.isPrefab = prefab;
            });
            if (worldPositionStays)
            {
                rotation = wr;
                ls = _parent == null ? sc : Div(sc, _parent.lossyScale);
                position = wp;
            }
        }

        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                var next = t.children.Find(c => c.name == part);
                // On a placeholder that isn't the scene's own, each missing name in the path is
                // created as a blank child, so the lookup doesn't fail. Unity's Find returns null
                // there.
                if (next == null && t.go.IsPlaceholder && !t.go.sceneMade) next = Engine.NewPlaceholder(part, t, t.go.phDepth + 1).transform;
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public int GetSiblingIndex() => _parent == null ? 0 : _parent.children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            if (_parent == null) return;
            var list = _parent.children;
            list.Remove(this);
            list.Insert(System.Math.Max(0, System.Math.Min(index, list.Count)), this);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public void DetachChildren() { foreach (var c in children.ToArray()) c.SetParent(null); }
    }
}
