// Stand-in for UnityEngine (Unity engine API): Engine, the player's frame loop (stand-in-only API: Frame, Run, Reset, AllObjects, PathOf).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every Frame advances time by this fixed step, a thirtieth of a second, with scaled time
        /// also multiplied by Time.timeScale. In Unity, by contrast, deltaTime follows the real
        /// time between frames.
        /// </summary>
        public const float FrameStep = 1f / 30f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static Type attaching;
        internal static Action<Component> linking;
        internal static readonly List<Component> sceneScripts = new List<Component>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Action> nextFrame = new List<Action>();
        internal static readonly List<(Object obj, float at)> pendingDestroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Dictionary<Type, FieldInfo[]> fields = new Dictionary<Type, FieldInfo[]>();
        static readonly Dictionary<Module, (HashSet<int> assigned, HashSet<int> inPanel, HashSet<int> shown)> scans = new Dictionary<Module, (HashSet<int>, HashSet<int>, HashSet<int>)>();
        static readonly Dictionary<int, OpCode> opCodes = typeof(OpCodes).GetFields()
            .Select(x => (OpCode)x.GetValue(null)).GroupBy(o => (int)(ushort)o.Value).ToDictionary(g => g.Key, g => g.First());
        static int frame;
        static float fixedAccum;
        const int PlaceholderDepth = 3;

        internal class Pending { public MonoBehaviour owner; public string method; public float at, repeat; }

        public static IEnumerable<GameObject> AllObjects => objects.Where(o => o.InScene).ToArray();
        public static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
        static GameObject At(string path) => AllObjects.FirstOrDefault(o => PathOf(o.transform) == path);

        public static void Frame()
        {
            Time.frameCount = ++frame;
            if (SceneManager.pending != null) SceneManager.LoadNow();
            float sdt = FrameStep * Time.timeScale;
            Time.unscaledDeltaTime = FrameStep;
            Time.unscaledTime += FrameStep;
            // realtimeSinceStartup moves by the same fixed step, unlike Unity, where it reads the
            // real clock, so 30 frames show about one second passing whatever the wall time.
            Time.realtimeSinceStartup += FrameStep;
            Time.deltaTime = sdt;
            Time.time += sdt;
            RunInvokes();
            foreach (var a in nextFrame.ToArray()) { nextFrame.Remove(a); a(); }
            foreach (var mb in behaviours.ToArray())
                if (!mb.destroyed && !mb.started && mb.enableCalled) { mb.started = true; Message(mb, "Start"); }
            fixedAccum += sdt;
            // With the default 0.02 s fixed step and 1/30 s frames, frame 1 leaves about 0.033 in
            // the accumulator and runs one FixedUpdate (0.013 left), and frame 2 reaches about
            // 0.047 and runs two.
            for (float fdt = Time.fixedDeltaTime; fdt > 0 && fixedAccum >= fdt; fixedAccum -= fdt)
            {
                // Only fixedTime and deltaTime change for FixedUpdate, and Time.time keeps the
                // frame's value, unlike Unity, where Time.time read inside FixedUpdate gives
                // fixedTime.
                Time.fixedTime += fdt;
                Time.deltaTime = fdt;
                Each("FixedUpdate");
            }
            Time.deltaTime = sdt;
            Each("Update");
            RunCoroutines(false);
            Each("LateUpdate");
            RunCoroutines(true);
            for (var due = Due(); due.Count > 0; due = Due()) foreach (var d in due) DestroyNow(d.obj);
            objects.RemoveAll(o => o.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
        }

        static List<(Object obj, float at)> Due()
        {
            var due = pendingDestroys.Where(d => d.at <= Time.time).ToList();
            pendingDestroys.RemoveAll(d => d.at <= Time.time);
            return due;
        }

        /// <summary>
        /// Attaches a scene script, as the editor would, on the object at path or a new blank one there (its parent must exist),
        /// or on the prefab at a Resources path or its child; fields given as FIELD=VALUE (an object's path, or a number, word or name)
        /// are set before it wakes (or on the script already there), its other unset fields get placeholders. No script: a new empty object.
        /// Null when the parent, the script, a field or a linked object is not found.
        /// </summary>
        public static Object Attach(string path, string scriptName, params string[] fields)
        {
            int slash = path.LastIndexOf('/');
            var parent = slash < 0 ? null : At(path.Substring(0, slash));
            var type = scriptName == null ? null : SceneManager.FindType(scriptName);
            // A Resources path ("Prefabs/...") is a prefab edited in the editor, a path inside a loaded one its child: later copies carry the script.
            var prefab = Resources.cache.Where(x => x.Key.Item1 == typeof(GameObject) && x.Value && path.StartsWith(x.Key.Item2 + "/")).OrderBy(x => x.Key.Item2.Length).LastOrDefault();
            var go = !path.StartsWith("Prefabs/") ? null : prefab.Value is GameObject p ? p.transform.Find(path.Substring(prefab.Key.Item2.Length + 1)).gameObject : Resources.Load<GameObject>(path);
            if ((scriptName != null && type == null) || (slash >= 0 && parent == null && go == null)) return null;
            go = go ?? At(path) ?? NewPlaceholder(path.Substring(slash + 1), parent?.transform, 0, false);
            if (type == null) return go;
            var values = new Dictionary<FieldInfo, object>();
            foreach (var pair in fields.Select(x => x.Split('=', 2)))
            {
                var f = SerializedFields(type).FirstOrDefault(x => x.Name == pair[0]);
                var value = f == null ? null : Value(f.FieldType, pair[1]);
                if (value == null) return null;
                values[f] = value;
            }
            Action<Component> link = c => { foreach (var v in values) v.Key.SetValue(c, v.Value); };
            // The script already there: its fields are set as in the inspector.
            if (go.comps.FirstOrDefault(c => c.GetType() == type && !c.destroyed) is Component there) { link(there); return there; }
            attaching = type;
            linking = link;
            return go.AddComponent(type);
        }

        // What the editor puts in a field: a linked object (or its component of the field's type), or a typed value.
        static object Value(Type t, string text)
        {
            if (!typeof(Object).IsAssignableFrom(t))
                try { return t.IsEnum ? Enum.Parse(t, text) : Convert.ChangeType(text, t, System.Globalization.CultureInfo.InvariantCulture); }
                catch (Exception) { return null; }
            var go = At(text);
            return t == typeof(GameObject) ? go : go?.comps.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.destroyed);
        }

        public static void Run(float seconds)
        {
            // Unity has no such call. The frame count is the seconds divided by the step, rounded
            // up after a small tolerance: Run(1) gives ceil(30 - 0.001) = 30 frames, Run(0.05)
            // gives ceil(1.499) = 2, and zero or negative seconds run none.
            for (int n = (int)Math.Ceiling(seconds / FrameStep - 1e-3); n > 0; n--) Frame();
        }

        /// <summary>
        /// Unity has no such call. It destroys every root object with its OnDisable and OnDestroy
        /// calls, empties every queue and the Resources cache, and sets the clocks back to Unity's
        /// start values (timeScale 1, fixedDeltaTime 0.02).
        /// </summary>
        public static void Reset()
        {
            // OnDisable/OnDestroy may create new objects (a lazy singleton); those go too.
            for (var live = objects.Where(o => !o.destroyed && o.transform.parent == null).ToArray(); live.Length > 0; live = objects.Where(o => !o.destroyed && o.transform.parent == null).ToArray())
                foreach (var go in live) if (!go.destroyed) DestroyNow(go);
            objects.Clear(); sceneScripts.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroys.Clear(); nextFrame.Clear();
            Resources.cache.Clear();
            SceneManager.pending = null;
            frame = 0; fixedAccum = 0;
            Time.time = Time.deltaTime = Time.unscaledTime = Time.unscaledDeltaTime = Time.realtimeSinceStartup = Time.fixedTime = 0;
            Time.frameCount = 0; Time.timeScale = 1; Time.fixedDeltaTime = 0.02f;
        }

        static void Each(string message)
        {
            foreach (var mb in behaviours.ToArray())
                if (mb.started && mb.enableCalled && !mb.destroyed) Message(mb, message);
        }

        static void RunInvokes()
        {
            foreach (var p in invokes.ToArray())
            {
                if (!invokes.Contains(p) || Time.time < p.at) continue;
                if (p.owner.destroyed || p.repeat < 0) invokes.Remove(p);
                else p.at += Math.Max(p.repeat, 1e-4f);
                if (p.owner.destroyed) continue;
                var m = FindMethod(p.owner.GetType(), p.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
                else Call(p.owner, m, null);
            }
        }

        // Lifecycle and messages, found by name on the script's own class and its bases.
        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args && !x.IsGenericMethodDefinition);
            return methods[(type, name, args)] = m;
        }

        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Debug.LogException(e); return null; }
        }

        internal static void Message(MonoBehaviour mb, string name)
        {
            var m = FindMethod(mb.GetType(), name, 0);
            if (m != null) Call(mb, m, null);
        }

        internal static bool Send(GameObject go, string name, object value, bool requireReceiver)
        {
            bool any = false;
            foreach (var mb in go.comps.OfType<MonoBehaviour>().ToArray())
            {
                var t = mb.GetType();
                var m = (value != null ? FindMethod(t, name, 1) : null) ?? FindMethod(t, name, 0) ?? FindMethod(t, name, 1);
                if (m == null || mb.destroyed) continue;
                any = true;
                Call(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
            }
            if (!any && requireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
            return any;
        }

        // Activation: Awake once, OnEnable/OnDisable as an object enters or leaves the live scene.
        static List<GameObject> Subtree(GameObject go)
        {
            var list = new List<GameObject> { go };
            for (int i = 0; i < list.Count; i++) list.AddRange(list[i].transform.children.Select(c => c.gameObject));
            return list;
        }

        internal static void Change(GameObject go, Action change)
        {
            var nodes = Subtree(go);
            var before = nodes.Select(n => n.Live).ToArray();
            change();
            for (int i = 0; i < nodes.Count; i++)
            {
                bool now = nodes[i].Live;
                if (now && !before[i]) foreach (var c in nodes[i].comps.ToArray()) { if (!nodes[i].Live) break; Activate(c); }
                else if (!now && before[i]) Deactivate(nodes[i]);
            }
        }

        internal static void Activate(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed) return;
            if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
            if (mb._enabled && !mb.enableCalled && !mb.destroyed && mb.go.Live) { mb.enableCalled = true; Message(mb, "OnEnable"); }
        }

        static void Deactivate(GameObject go)
        {
            foreach (var mb in go.comps.OfType<MonoBehaviour>().ToArray()) Disable(mb);
        }

        static void Disable(MonoBehaviour mb)
        {
            foreach (var c in coroutines) if (ReferenceEquals(c.owner, mb)) c.done = true;
            if (mb.enableCalled) { mb.enableCalled = false; Message(mb, "OnDisable"); }
        }

        internal static void DestroyNow(Object o)
        {
            if (!o) return;
            if (o is GameObject go)
            {
                var nodes = Subtree(go);
                foreach (var n in nodes) Deactivate(n);
                foreach (var n in nodes) foreach (var mb in n.comps.OfType<MonoBehaviour>().ToArray()) if (mb.awoken) Message(mb, "OnDestroy");
                go.transform._parent?.children.Remove(go.transform);
                foreach (var n in nodes) { n.destroyed = true; foreach (var c in n.comps) c.destroyed = true; }
                invokes.RemoveAll(p => p.owner.destroyed);
            }
            else if (o is Transform) Debug.LogError("Destroying the transform component is not allowed.");
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb) { Disable(mb); if (mb.awoken) Message(mb, "OnDestroy"); invokes.RemoveAll(p => p.owner == (object)mb); }
                c.go.comps.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        // Coroutines: null waits a frame, WaitForSeconds scaled time, WaitForEndOfFrame the frame's end,
        // a Coroutine its end; a yielded IEnumerator (WaitUntil too) runs nested.
        internal static void Step(Coroutine c)
        {
            while (!c.done)
            {
                if (c.owner.destroyed) { c.done = true; break; }
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.done = true; break; }
                if (!more) { c.stack.Pop(); c.done = c.stack.Count == 0; continue; }
                if (top.Current is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.wait = top.Current;
                c.readyFrame = frame + 1;
                c.readyTime = c.wait is WaitForSeconds w ? Time.time + w.seconds : 0;
                break;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                bool ready = c.wait is WaitForEndOfFrame ? endOfFrame
                    : !endOfFrame && frame >= c.readyFrame && Time.time >= c.readyTime && !(c.wait is Coroutine sub && !sub.done);
                if (ready) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // Instantiate: copy the hierarchy and its components, pointing references inside it at the copies.
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays = false)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) { var o = original.CloneRaw(); o.name = original.name + "(Clone)"; return o; }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var copy = CopyTree(src, map, src.phDepth);
            copy.name = src.name + "(Clone)";
            foreach (var kv in map.ToArray())
                if (kv.Key is Component sc && !(sc is Transform))
                    foreach (var f in SerializedFields(sc.GetType())) f.SetValue(kv.Value, Remap(f.GetValue(sc), map, 0));
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            Change(copy, () => copy.isPrefab = false);
            return original is GameObject ? copy : (Object)map[original];
        }

        // A copy is a prefab's instance: its blanks count their depth from its root, as a loaded prefab's do.
        static GameObject CopyTree(GameObject src, Dictionary<object, object> map, int rootDepth)
        {
            var st = src.transform;
            var g = new GameObject(src.name, st is RectTransform, true) { self = src.self, phDepth = src.phDepth < 0 ? -1 : src.phDepth - Math.Max(rootDepth, 0), layer = src.layer, tag = src.tag };
            var t = g.transform;
            t.lp = st.lp; t.lr = st.lr; t.ls = st.ls;
            if (st is RectTransform sr && t is RectTransform r) { r.anchorMin = sr.anchorMin; r.anchorMax = sr.anchorMax; r.pivot = sr.pivot; r.sizeDelta = sr.sizeDelta; }
            map[src] = g; map[st] = t;
            foreach (var c in src.comps)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.comps.Add(n);
                if (n is MonoBehaviour mb) behaviours.Add(mb);
                map[c] = n;
            }
            foreach (var child in st.children)
            {
                var ct = CopyTree(child.gameObject, map, rootDepth).transform;
                ct._parent = t;
                t.children.Add(ct);
            }
            return g;
        }

        static object Remap(object v, Dictionary<object, object> map, int depth)
        {
            switch (v)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case UnityEventBase e: return Activator.CreateInstance(e.GetType());
                case string _: return v;
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(Remap(a.GetValue(i), map, depth), i);
                    return na;
                case IList l when v.GetType().IsGenericType:
                    var nl = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in l) nl.Add(Remap(x, map, depth));
                    return nl;
            }
            var type = v.GetType();
            if (type.IsValueType || depth > 7) return v;
            var copy = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            foreach (var f in SerializedFields(type)) f.SetValue(copy, Remap(f.GetValue(v), map, depth + 1));
            return copy;
        }

        // Fields Unity serializes: public or [SerializeField], not static/readonly/[NonSerialized], of a serializable type.
        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (fields.TryGetValue(type, out var list)) return list;
            var found = new List<FieldInfo>();
            for (var t = type; t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                found.AddRange(t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(f => (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsNotSerialized && Serializable(f.FieldType)));
            return fields[type] = found.ToArray();
        }

        static bool Serializable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t)
                || (t.IsValueType && t.Namespace == "UnityEngine")
                || (t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace?.StartsWith("System") != true);
        }

        // Placeholders stand in for prefab and scene wiring; a field hidden from the inspector is left as the designer can't set it.
        internal static GameObject NewPlaceholder(string name, Transform parent, int depth, bool prefab = true)
        {
            var g = new GameObject(name, true, true) { phDepth = depth, sceneMade = parent != null ? parent.go.sceneMade : !prefab };
            if (parent != null) g.transform.SetParent(parent, false);
            else if (!prefab) Change(g, () => g.isPrefab = false);
            return g;
        }

        internal static void FillFields(Component c) => Fill(c, c, c.go.phDepth);

        // Fills the unset serialized fields of c, or of a plain entry c holds, as a scene designer would with blanks.
        static void Fill(object target, Component c, int depth)
        {
            foreach (var f in SerializedFields(target.GetType()))
            {
                var t = f.FieldType;
                // A designer's array of parts: eight blank ones, as for art, where their own fields can be filled too.
                if (f.GetValue(target) == null && t.IsArray && typeof(Component).IsAssignableFrom(t.GetElementType()) && !t.GetElementType().IsAbstract && depth + 1 < PlaceholderDepth)
                    f.SetValue(target, Array.CreateInstance(t.GetElementType(), 8));
                if (f.GetValue(target) is Array parts && typeof(Component).IsAssignableFrom(t.GetElementType()) && depth < PlaceholderDepth)
                    for (int i = 0; i < parts.Length; i++) if (parts.GetValue(i) == null) parts.SetValue(NewPlaceholder(f.Name + i, c.transform, depth + 1).GetComponent(t.GetElementType()), i);
                if (f.GetValue(target) != null) continue;
                object v = null;
                var entry = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
                if (t == typeof(string)) v = "";
                else if (t == typeof(Color[]) || t == typeof(List<Color>)) v = BlankList(t, typeof(Color), i => Color.white);
                else if (ArtElement(t) is Type art) v = BlankList(t, art, i => art == typeof(GameObject) ? NewPlaceholder(f.Name + i, null, 0) : Blank(art, f.Name + i));
                // A designer's table of plain entries: eight blank entries.
                else if (entry != null && Plain(entry) && depth < PlaceholderDepth) v = BlankList(t, entry, i => NewPlain(entry, c, depth + 1));
                else if (t.IsArray) v = Array.CreateInstance(t.GetElementType(), 0);
                else if (t.IsGenericType || typeof(UnityEventBase).IsAssignableFrom(t)) v = Activator.CreateInstance(t);
                else if (Plain(t)) v = NewPlain(t, c, depth + 1);
                else if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && depth < PlaceholderDepth && !f.IsDefined(typeof(HideInInspectorAttribute)))
                {
                    if (t == typeof(GameObject)) v = FieldObject(f.Name, c, depth);
                    else if (typeof(Transform).IsAssignableFrom(t)) v = (Shown(f) ? FieldObject(f.Name, c, depth) : NewPlaceholder(f.Name, c.transform, depth + 1)).transform;
                    // A game script's field that the game's code sets itself is empty in a scene until then;
                    // a part whose parent the code shows or hides sits in a panel of its own, as a GameObject field's object does.
                    else if (typeof(Component).IsAssignableFrom(t))
                        v = (object)sceneScripts.FirstOrDefault(x => x && x.GetType() == t && x.go.InScene)
                            ?? (t.Assembly != typeof(Engine).Assembly && SetByCode(f) ? null : (InPanel(f) ? FieldObject(f.Name, c, depth) : NewPlaceholder(f.Name, c.transform, depth + 1)).GetComponent(t));
                    else if (t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                        v = Blank(t, f.Name);
                }
                if (v != null) f.SetValue(target, v);
            }
        }

        // A serializable plain class, made as Unity's serializer makes it (without a constructor if it has no parameterless one).
        static bool Plain(Type t) => t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract
            && (t.GetConstructor(Type.EmptyTypes) != null || t.Namespace == null);

        static object NewPlain(Type t, Component c, int depth)
        {
            var o = t.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(t) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            if (depth < PlaceholderDepth) Fill(o, c, depth);
            return o;
        }

        // Whether a method of the field's module assigns it (constructors aside): the fields the code sets, not the designer.
        static bool SetByCode(FieldInfo f) => Scan(f.Module).assigned.Contains(f.MetadataToken);

        // Whether a method of the field's module reaches its object's parent (field.transform.parent): a part that sits in a panel.
        static bool InPanel(FieldInfo f) => Scan(f.Module).inPanel.Contains(f.MetadataToken);

        // A Transform field's object sits in one where the code shows or hides that parent (field.transform.parent.gameObject).
        static bool Shown(FieldInfo f) => Scan(f.Module).shown.Contains(f.MetadataToken);

        static (HashSet<int> assigned, HashSet<int> inPanel, HashSet<int> shown) Scan(Module module)
        {
            if (!scans.TryGetValue(module, out var scan))
            {
                scans[module] = scan = (new HashSet<int>(), new HashSet<int>(), new HashSet<int>());
                foreach (var m in module.GetTypes().SelectMany(x => x.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
                {
                    var il = m.GetMethodBody()?.GetILAsByteArray() ?? Array.Empty<byte>();
                    int field = 0, step = 0;
                    for (int i = 0; i < il.Length;)
                    {
                        var op = opCodes[il[i] == 0xFE ? 0xFE00 | il[i + 1] : il[i]];
                        i += op.Size;
                        if (op == OpCodes.Stfld) scan.assigned.Add(BitConverter.ToInt32(il, i));
                        // field.transform.parent(.gameObject): the field's load, then its getters.
                        if (op == OpCodes.Ldfld) (field, step) = (BitConverter.ToInt32(il, i), 1);
                        else step = step > 0 && step < 4 && op == OpCodes.Callvirt && Called(module, BitConverter.ToInt32(il, i)) == new[] { "get_transform", "get_parent", "get_gameObject" }[step - 1] ? step + 1 : 0;
                        if (step == 3) scan.inPanel.Add(field);
                        if (step == 4) scan.shown.Add(field);
                        i += op.OperandType switch
                        {
                            OperandType.InlineNone => 0,
                            OperandType.ShortInlineBrTarget or OperandType.ShortInlineI or OperandType.ShortInlineVar => 1,
                            OperandType.InlineVar => 2,
                            OperandType.InlineI8 or OperandType.InlineR => 8,
                            OperandType.InlineSwitch => 4 + 4 * BitConverter.ToInt32(il, i),
                            _ => 4
                        };
                    }
                }
            }
            return scan;
        }

        static string Called(Module module, int token)
        {
            try { return module.ResolveMethod(token).Name; }
            catch (ArgumentException) { return null; }
        }

        // A GameObject field's object sits in its own blank holder, as prefab parts sit in panels, so hiding its parent hides only it.
        static GameObject FieldObject(string name, Component c, int depth)
        {
            return NewPlaceholder(name, NewPlaceholder("Holder", c.transform, depth + 1).transform, depth + 1);
        }

        // Prefabs, sprites, clips...: Unity objects that are no component.
        static Type ArtElement(Type t)
        {
            var e = t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;
            return e != null && typeof(Object).IsAssignableFrom(e) && !typeof(Component).IsAssignableFrom(e) && !e.IsAbstract ? e : null;
        }

        // A designer's list of colours, prefabs or sprites is art: eight blank entries.
        static object BlankList(Type t, Type element, Func<int, object> blank)
        {
            var items = Array.CreateInstance(element, 8);
            for (int i = 0; i < 8; i++) items.SetValue(blank(i), i);
            return t.IsArray ? items : Activator.CreateInstance(t, items);
        }

        internal static Object Blank(Type t, string name)
        {
            var o = (Object)Activator.CreateInstance(t, true);
            o.name = name;
            return o;
        }
    }
}
