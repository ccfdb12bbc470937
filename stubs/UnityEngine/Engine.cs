// Stand-in for Unity's engine: the player loop, life cycle, messages, Instantiate and the stand-in's own API for the host and tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Engine
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal static List<Component> scripts = new List<Component>(), collect;
        internal static int assetDepth, frame;
        internal static double time, unscaled, fixedAcc;
        internal static float timeScale = 1f;
        internal static bool inFrame, inFixed, quit;
        static long seqNo;
        static readonly Dictionary<Type, int> orders = new Dictionary<Type, int>();
        static readonly HashSet<MethodInfo> initRan = new HashSet<MethodInfo>();

        public static bool QuitRequested => quit;

        public static void SetExecutionOrder(Type scriptType, int order)
        {
            orders[scriptType] = order;
            scripts.Sort((a, b) => a.order != b.order ? a.order.CompareTo(b.order) : a.seq.CompareTo(b.seq));
        }

        public static void RunInitializeOnLoadMethods(params Assembly[] assemblies)
        {
            var found = new List<(MethodInfo m, RuntimeInitializeLoadType t)>();
            foreach (Assembly a in assemblies)
                foreach (Type t in a.GetTypes())
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var at = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                        if (at != null && initRan.Add(m)) found.Add((m, at.loadType));
                    }
            // All BeforeSceneLoad methods run first and all other load types right after them in
            // this one call, unlike Unity, which spreads the load types over start-up stages and
            // runs some before BeforeSceneLoad.
            foreach (var f in found.OrderBy(f => f.t == RuntimeInitializeLoadType.BeforeSceneLoad ? 0 : 1)) Call(null, f.m, null);
        }

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void Reset()
        {
            foreach (GameObject g in all) { g.dead = true; foreach (Component c in g.comps) c.dead = true; }
            all.Clear(); scripts.Clear(); cos.Clear(); invokes.Clear(); destroys.Clear(); asyncOps.Clear();
            colliders.Clear(); bodies.Clear(); contacts.Clear();
            collect = null; pendingLoad = null; assetDepth = 0;
            Input.Clear();
            time = unscaled = fixedAcc = 0; frame = 0; timeScale = 1f; quit = false;
            activeScene = new SceneData("");
        }

        static void Frame()
        {
            inFrame = true;
            try
            {
                // Every frame adds exactly 0.02 seconds, times timeScale, to game time, unlike
                // Unity, where a frame's step follows the real time it took.
                frame++; time += 0.02 * timeScale; unscaled += 0.02;
                Input.NewFrame();
                RunStarts();
                fixedAcc += 0.02 * timeScale;
                // Catch-up has no cap here, unlike Unity, which limits a frame's fixed steps by
                // Time.maximumDeltaTime.
                while (fixedAcc >= Time.fixedDeltaTime - 1e-9)
                {
                    fixedAcc -= Time.fixedDeltaTime;
                    inFixed = true;
                    ForScripts("FixedUpdate");
                    inFixed = false;
                    PhysicsStep();
                    ResumePass(co => co.wait is WaitForFixedUpdate);
                }
                RunStarts();
                ForScripts("Update");
                ResumePass(Ready);
                ForScripts("LateUpdate");
                RunInvokes();
                ResumePass(co => co.wait is WaitForEndOfFrame);
                foreach (var d in destroys.ToArray())
                    if (time + 1e-6 >= d.due) { destroys.Remove(d); if (!d.obj.dead) DestroyNow(d.obj); }
                EndOfFrameScenes();
                all.RemoveAll(g => g.dead);
                scripts.RemoveAll(c => c.dead);
            }
            finally { inFrame = inFixed = false; }
        }

        static void RunStarts()
        {
            foreach (Component c in scripts.ToArray())
                if (!c.dead && !c.started && c.onState) { c.started = true; Send(c, "Start", null); }
        }

        static void ForScripts(string message)
        {
            foreach (Component c in scripts.ToArray())
                if (!c.dead && c.started && c.onState) Send(c, message, null);
        }

        internal static IEnumerable<GameObject> Live()
        {
            for (int i = 0; i < all.Count; i++) if (!all[i].dead) yield return all[i];
        }

        // ---- objects and the life cycle ----
        internal static void NewObject(GameObject g)
        {
            if (assetDepth > 0) g.asset = true;
            else { g.rootScene = activeScene; all.Add(g); }
        }

        internal static void Attach(GameObject g, Component c)
        {
            c.go = g;
            g.comps.Add(c);
            c.seq = ++seqNo;
            c.order = orders.TryGetValue(c.GetType(), out int o) ? o : 0;
            if (g.asset || c is Transform) return;
            if (c is Collider col) colliders.Add(col);
            if (c is Rigidbody rb) bodies.Add(rb);
            Type t = c.GetType();
            if (FindMethod(t, "Start") != null || FindMethod(t, "Update") != null || FindMethod(t, "FixedUpdate") != null || FindMethod(t, "LateUpdate") != null)
            {
                int i = scripts.Count;
                while (i > 0 && scripts[i - 1].order > c.order) i--;
                scripts.Insert(i, c);
            }
            if (collect != null) { c.pending = true; collect.Add(c); }
            else Alive(c);
        }

        // Brings a component's Awake/OnEnable/OnDisable in line with its object's state.
        internal static void Alive(Component c)
        {
            if (c.dead || c.pending || c.go.asset || c is Transform) return;
            if (!c.awoken && c.go.activeInHierarchy) { c.awoken = true; Send(c, "Awake", null); if (c.dead) return; }
            bool act = c.go.activeInHierarchy;
            bool want = act && c.awoken && (!(c is Behaviour b) || b.en);
            if (want != c.onState) { c.onState = want; Send(c, want ? "OnEnable" : "OnDisable", null); }
            if (!act && c is MonoBehaviour m) StopCo(m, x => true);
        }

        internal static void SyncTree(GameObject g)
        {
            foreach (Component c in g.comps.ToArray()) Alive(c);
            foreach (Transform k in g.transform.kids.ToArray()) SyncTree(k.go);
        }

        static void RunBatch(List<Component> batch)
        {
            foreach (Component c in batch) c.pending = false;
            foreach (Component c in batch.OrderBy(c => c.order).ToList()) Alive(c);
        }

        internal static void QueueDestroy(Object o, float t) { destroys.Add((o, time + t)); }
        static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();

        internal static void DestroyNow(Object o)
        {
            if (o.dead) return;
            if (o is GameObject g)
            {
                var list = new List<GameObject>();
                Subtree(g, list);
                foreach (GameObject x in list)
                    foreach (Component c in x.comps.ToArray())
                        if (c.onState && !c.dead) { c.onState = false; Send(c, "OnDisable", null); }
                foreach (GameObject x in list)
                    foreach (Component c in x.comps.ToArray())
                        if (c.awoken && !c.dead) Send(c, "OnDestroy", null);
                foreach (GameObject x in list) { x.dead = true; foreach (Component c in x.comps) Kill(c); }
                Transform t = g.transform;
                if (t.parentT != null) t.parentT.kids.Remove(t);
            }
            else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted.");
            else if (o is Component c)
            {
                if (c.onState) { c.onState = false; Send(c, "OnDisable", null); }
                if (c.awoken) Send(c, "OnDestroy", null);
                Kill(c);
                c.go.comps.Remove(c);
            }
            else o.dead = true;
        }

        static void Subtree(GameObject g, List<GameObject> list)
        {
            list.Add(g);
            foreach (Transform k in g.transform.kids) Subtree(k.go, list);
        }

        static void Kill(Component c)
        {
            c.dead = true;
            if (c is MonoBehaviour m) { StopCo(m, x => true); invokes.RemoveAll(i => i.owner == m); }
        }

        // ---- messages ----
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo FindMethod(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out MethodInfo r)) return r;
            for (Type x = t; r == null && x != null && x != typeof(MonoBehaviour) && x != typeof(Behaviour) && x != typeof(Component) && x != typeof(Transform); x = x.BaseType)
                foreach (MethodInfo m in x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) { r = m; break; }
            return methods[(t, name)] = r;
        }

        // Calls a message on a component if it has one; a returned IEnumerator runs as a coroutine.
        internal static bool Send(Component c, string name, object arg)
        {
            MethodInfo m = FindMethod(c.GetType(), name);
            if (m == null) return false;
            if (Call(c, m, arg) is IEnumerator e && c is MonoBehaviour mb) StartCo(mb, e, null);
            return true;
        }

        internal static object Call(object target, MethodInfo m, object arg)
        {
            try
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && arg != null && !ps[0].ParameterType.IsInstanceOfType(arg)) arg = null;
                return m.Invoke(target, ps.Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return null;
        }

        // ---- coroutines ----
        internal static List<Coroutine> cos = new List<Coroutine>();

        internal static Coroutine StartCo(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (routine == null) return null;
            if (!owner.go.activeInHierarchy || owner.dead)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, root = routine, method = method };
            co.stack.Push(routine);
            cos.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCo(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine co in cos) if (co.owner == (object)owner && !co.done && which(co)) co.done = true;
        }

        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator e = co.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.done = true; break; }
                if (co.done) break;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator n) { co.stack.Push(n); continue; }
                co.wait = y; co.frame = frame;
                if (y is WaitForSeconds w) co.until = time + w.seconds;
                else if (y is WaitForSecondsRealtime r) co.until = unscaled + r.seconds;
                return;
            }
            foreach (Coroutine w in cos.ToArray()) if (w.wait == co && !w.done) Advance(w);
        }

        static bool Ready(Coroutine co)
        {
            object w = co.wait;
            if (co.frame >= frame || w is WaitForEndOfFrame || w is WaitForFixedUpdate) return false;
            if (w is WaitForSeconds) return time + 1e-6 >= co.until;
            if (w is WaitForSecondsRealtime) return unscaled + 1e-6 >= co.until;
            if (w is Coroutine c) return c.done;
            if (w is AsyncOperation a) return a.isDone;
            return true;
        }

        static void ResumePass(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine co in cos.ToArray())
                if (!co.done && ready(co)) Advance(co);
            cos.RemoveAll(c => c.done);
        }

        // ---- Invoke ----
        internal class InvokeEntry { public MonoBehaviour owner; public string name; public double due; public float rate; }
        internal static List<InvokeEntry> invokes = new List<InvokeEntry>();

        internal static void AddInvoke(MonoBehaviour owner, string name, float t, float rate)
        {
            invokes.Add(new InvokeEntry { owner = owner, name = name, due = time + t, rate = rate });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in invokes.ToArray())
            {
                if (!invokes.Contains(e) || time + 1e-6 < e.due) continue;
                if (e.rate >= 0) e.due += e.rate; else invokes.Remove(e);
                MethodInfo m = FindMethod(e.owner.GetType(), e.name);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.name + " couldn't be called.");
                else Call(e.owner, m, null);
            }
        }

        // ---- Instantiate ----
        static readonly object Keep = new object();

        // mode 0: keep the original's world pose, 1: keep its local values under parent, 2: the given world pose
        internal static Object Clone(Object orig, Transform parent, int mode, Vector3 pos, Quaternion rot)
        {
            if (orig == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = orig is Component oc ? oc.go : orig as GameObject;
            if (src == null)
            {
                Object copy = orig.ShallowCopy();
                copy.id = Object.NewId();
                copy.name = orig.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            var prev = collect;
            var batch = new List<Component>();
            collect = batch;
            GameObject root;
            try
            {
                root = CloneTree(src, map, pairs);
                foreach (var (s, d) in pairs) CopyFields(s, d, s.GetType(), map);
            }
            finally { collect = prev; }
            root.name = src.name + "(Clone)";
            Transform rt = root.transform, st = src.transform;
            if (parent != null) { rt.parentT = parent; parent.kids.Add(rt); }
            if (mode == 0) { rt.position = st.position; rt.rotation = st.rotation; }
            else if (mode == 2) { rt.position = pos; rt.rotation = rot; }
            if (prev != null) prev.AddRange(batch);
            else RunBatch(batch);
            return orig is Component c ? root.comps[src.comps.IndexOf(c)] : root;
        }

        static GameObject CloneTree(GameObject s, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var g = new GameObject(s.name);
            g.tag = s.tag; g.layer = s.layer; g.self = s.self;
            Transform st = s.transform, gt = st is RectTransform ? (Transform)g.AddComponent(st.GetType()) : g.transform;
            gt.lp = st.lp; gt.lr = st.lr; gt.ls = st.ls;
            map[s] = g; map[st] = gt;
            pairs.Add((st, gt));
            foreach (Component c in s.comps)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                if (c is Behaviour b) ((Behaviour)n).en = b.en;
                Attach(g, n);
                map[c] = n;
                pairs.Add((c, n));
            }
            foreach (Transform k in st.kids)
            {
                Transform kt = CloneTree(k.go, map, pairs).transform;
                kt.parentT = gt;
                gt.kids.Add(kt);
            }
            return g;
        }

        /// <summary>
        /// Copies every instance field, private ones included, unlike Unity's Instantiate, which
        /// copies only serialized fields and leaves the others as the new object's constructor set
        /// them.
        /// </summary>
        static void CopyFields(object s, object d, Type t, Dictionary<object, object> map)
        {
            for (Type x = t; x != null && x != typeof(object) && x != typeof(Object) && x != typeof(Component) && x != typeof(Behaviour) && x != typeof(MonoBehaviour) && x != typeof(Transform); x = x.BaseType)
                foreach (FieldInfo f in x.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = CopyValue(f.GetValue(s), map);
                    if (v != Keep) f.SetValue(d, v);
                }
        }

        // Objects inside the copied hierarchy map to their copies; arrays, lists and [Serializable] classes are copied;
        // other class instances are not copied (the clone keeps what its constructor made), as Unity does not serialize them.
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            // A null field of a [Serializable] class type stays null here, unlike Unity, whose
            // serializer fills such a field with a new instance.
            if (v == null || v is string) return v;
            if (v is Object o) return map.TryGetValue(o, out object r) ? r : o;
            Type t = v.GetType();
            if (t.IsValueType)
            {
                if (!RefStruct(t)) return v;
                CopyFields(v, v, t, map);
                return v;
            }
            // Instances that two fields share stay shared in the copy, unlike Unity's plain
            // serialization, which gives each field its own copy.
            if (map.TryGetValue(v, out object done)) return done;
            if (v is Delegate d)
            {
                Delegate res = null;
                foreach (Delegate x in d.GetInvocationList())
                {
                    // Delegates are copied, with their targets remapped into the clone, unlike
                    // Unity, whose Instantiate does not serialize delegate fields.
                    object tg = x.Target == null ? null : x.Target is Object || !x.Target.GetType().IsDefined(typeof(CompilerGeneratedAttribute)) ? CopyValue(x.Target, map) : Deep(x.Target, map);
                    res = Delegate.Combine(res, tg == null || tg == Keep || tg == x.Target ? x : Delegate.CreateDelegate(x.GetType(), tg, x.Method));
                }
                return res;
            }
            if (v is Array a && a.Rank == 1)
            {
                Array n = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = n;
                for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i), c = CopyValue(e, map); n.SetValue(c == Keep ? e : c, i); }
                return n;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var n = (IList)Activator.CreateInstance(t);
                map[v] = n;
                foreach (object e in (IList)v) { object c = CopyValue(e, map); n.Add(c == Keep ? e : c); }
                return n;
            }
            if (t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System")) return Deep(v, map);
            return Keep;
        }

        // A struct with reference fields (its Object references are remapped in the boxed copy).
        static readonly Dictionary<Type, bool> refStructs = new Dictionary<Type, bool>();
        static bool RefStruct(Type t)
        {
            if (refStructs.TryGetValue(t, out bool r)) return r;
            refStructs[t] = false;
            r = !t.IsPrimitive && !t.IsEnum && t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Any(f => !f.FieldType.IsValueType || RefStruct(f.FieldType));
            return refStructs[t] = r;
        }

        static object Deep(object v, Dictionary<object, object> map)
        {
            object n = RuntimeHelpers.GetUninitializedObject(v.GetType());
            map[v] = n;
            CopyFields(v, n, v.GetType(), map);
            return n;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Outside FixedUpdate this is always 0.02 times timeScale, and unscaledDeltaTime is always
        /// 0.02, unlike Unity, which measures the last frame's real duration.
        /// </summary>
        public static float deltaTime => Engine.inFixed ? fixedDeltaTime : 0.02f * Engine.timeScale;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Gives frame time even inside FixedUpdate, unlike Unity, which returns Time.fixedTime
        /// there.
        /// </summary>
        public static float time => (float)Engine.time;
        public static float unscaledTime => (float)Engine.unscaled;
        public static float unscaledDeltaTime => 0.02f;
        public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = value; } }
        public static int frameCount => Engine.frame;
        // Frames are the stand-in's clock: real time is the unscaled game time.
        public static float realtimeSinceStartup => (float)Engine.unscaled;
    }
}
