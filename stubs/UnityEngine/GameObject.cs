// Stand-in for UnityEngine (Unity engine API): GameObject, a node of the hierarchy holding components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool self = true, isPrefab, ddol;
        internal int phDepth = -1;   // placeholder depth, -1 for an ordinary object
        internal bool sceneMade;     // a placeholder of the scene itself: its children are only those made (Find gives no blank ones)
        Transform _transform;

        public int layer;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false, false) { }
        /// <summary>
        /// Transform types in the list are skipped because the constructor already made the
        /// object's Transform, or a RectTransform when one is listed.
        /// </summary>
        public GameObject(string name, params Type[] components) : this(name, components.Contains(typeof(RectTransform)), false)
        {
            foreach (var t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }
        internal GameObject(string name, bool rect, bool limbo)
        {
            this.name = name;
            isPrefab = limbo;
            _transform = rect ? new RectTransform() : new Transform();
            _transform.go = this;
            comps.Add(_transform);
            Engine.objects.Add(this);
        }

        public Transform transform => _transform;
        public GameObject gameObject => this;
        public bool activeSelf => self;
        public bool activeInHierarchy => self && (_transform.parent == null || _transform.parent.gameObject.activeInHierarchy);
        internal bool InScene => !destroyed && !_transform.root.gameObject.isPrefab;
        internal bool Live => InScene && activeInHierarchy;
        internal bool IsPlaceholder => phDepth >= 0;

        public void SetActive(bool value)
        {
            if (value != self) Engine.Change(this, () => self = value);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var need in new[] { r.m_Type0, r.m_Type1 })
                    if (need != null && !typeof(Transform).IsAssignableFrom(need) && Find(need) == null && !need.IsAbstract) AddComponent(need);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            comps.Add(c);
            if (Engine.attaching == type) { Engine.sceneScripts.Add(c); Engine.attaching = null; Engine.linking?.Invoke(c); Engine.linking = null; }
            if (c is MonoBehaviour mb) Engine.behaviours.Add(mb);
            if (IsPlaceholder) Engine.FillFields(c);
            if (Live) Engine.Activate(c);
            return c;
        }

        Component Find(Type type) => comps.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            var c = Find(type);
            // On a placeholder, a missing concrete component is added and returned. Unity's
            // GetComponent never adds a component and gives null when none is found.
            if (c == null && IsPlaceholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract
                && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour) && !typeof(Transform).IsAssignableFrom(type))
                c = AddComponent(type);
            return c;
        }
        public T[] GetComponents<T>() => comps.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }
        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in comps) if (c is T t && !c.destroyed) list.Add(t);
            foreach (var ch in transform.children.ToArray()) ch.gameObject.Collect(list, includeInactive);
        }
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.activeInHierarchy && t.gameObject.comps.OfType<T>().Any()) return t.gameObject.comps.OfType<T>().First();
            return default;
        }

        public void SendMessage(string methodName, object value = null) => Engine.Send(this, methodName, value, true);

        public static GameObject Find(string name)
        {
            string path = name.TrimStart('/');
            foreach (var go in Engine.AllObjects)
            {
                if (!go.activeInHierarchy) continue;
                string p = Engine.PathOf(go.transform);
                if (p == path || !name.StartsWith("/") && p.EndsWith("/" + path)) return go;
            }
            return null;
        }
    }
}
