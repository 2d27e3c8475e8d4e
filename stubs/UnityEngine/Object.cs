// Stand-in for UnityEngine (Unity engine API): Object, the base of engine objects; a destroyed one compares equal to null.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string _name;
        internal bool destroyed;

        public virtual string name { get => _name; set => _name = value; }
        public int GetInstanceID() => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
        internal Object CloneRaw() { var o = (Object)MemberwiseClone(); o.destroyed = false; return o; }

        /// <summary>
        /// A destroyed object equals null and equals any other destroyed object, as in Unity.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object o) => o is Object u ? this == u : o == null && destroyed;
        public override int GetHashCode() => GetInstanceID();
        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static Object Instantiate(Object original) => Engine.Clone(original, null);
        public static Object Instantiate(Object original, Transform parent) => Engine.Clone(original, parent);
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) => Engine.Clone(original, parent, instantiateInWorldSpace);
        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Engine.Clone(original, parent);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Engine.Clone(original, parent, worldPositionStays);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent = null) where T : Object
        {
            var o = (T)Engine.Clone(original, parent, true);
            var t = (o as GameObject)?.transform ?? (o as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (obj) Engine.pendingDestroys.Add((obj, Time.time + t)); }
        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            // On a child, this stub marks the child's root to survive scene loads. Unity honours
            // only root objects and warns when given a child.
            if (go) go.transform.root.gameObject.ddol = true;
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in Engine.AllObjects)
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (var c in go.comps) if (type.IsInstanceOfType(c)) found.Add(c);
            }
            return found.ToArray();
        }
    }
}
