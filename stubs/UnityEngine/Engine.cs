// Stand-in for the game engine (UnityEngine): MonoBehaviour, coroutines, Instantiate and the frame loop that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        // Runs at once up to the first yield; then resumes in the frames' coroutine step.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (go == null || !go.live) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
            var co = new Coroutine { owner = this };
            co.stack.Push(routine);
            Engine.coroutines.Add(co);
            Engine.Step(co);
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void Invoke(string methodName, float time) => Engine.After(time, this, () => Engine.Call(this, methodName, null), false);
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float until;
        internal int lastFrame;
        internal bool done;
    }

    // The host's side of the engine: builds scenes and prefabs, runs frames and reads what happened.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal class Timer { public float due; public Object owner; public Action act; public bool atEnd; }
        internal static readonly List<Timer> timers = new List<Timer>();
        static readonly HashSet<long> contacts = new HashSet<long>();
        static readonly HashSet<string> inCall = new HashSet<string>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        public static bool DeferAwake, RethrowExceptions;
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static List<GameObject> AllObjects => objects.FindAll(g => !g.destroyed);

        // A prefab: never awake or updated itself; Instantiate makes live copies.
        public static GameObject NewPrefab(string name) => new GameObject(name) { asset = true };
        // Awake is held back while build runs (so fields can be wired first), then called for every live behaviour.
        public static void BuildScene(Action build)
        {
            bool old = DeferAwake; DeferAwake = true;
            try { build(); } finally { DeferAwake = old; }
            foreach (var g in objects.ToArray()) if (g.transform.parent == null) Wake(g);
        }

        public static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; g.comps.ForEach(c => c.destroyed = true); }
            objects.Clear(); coroutines.Clear(); timers.Clear(); contacts.Clear(); Exceptions.Clear();
            Time.Reset(); Input.EndFrame();
        }

        public static void Run(int frames, float dt) { for (int i = 0; i < frames; i++) Frame(dt); }
        // One frame: time, physics and contacts, Start, Update, coroutines, LateUpdate, animator events and
        // Invoke, visibility, OnGUI, then the end-of-frame destroys; per-frame input is cleared last.
        public static void Frame(float dt)
        {
            Time.Advance(dt);
            // Physics runs once per frame with the frame's scaled delta, and no behaviour gets
            // FixedUpdate, whereas Unity steps physics in fixedDeltaTime steps and calls
            // FixedUpdate before each.
            Physics2D.Step(Time.deltaTime);
            Contacts();
            var list = Behaviours();
            foreach (var b in list)
                if (b.enabled && !b.started && b.go.live && !b.destroyed)
                {
                    if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
                    b.started = true; Call(b, "Start", null);
                }
            Each(list, "Update");
            foreach (var c in coroutines.ToArray()) Step(c);
            Each(list, "LateUpdate");
            RunTimers(false);
            Visibility();
            Each(Behaviours(), "OnGUI");
            RunTimers(true);
            Input.EndFrame();
        }
        static void Each(List<MonoBehaviour> list, string method) { foreach (var b in list) if (b.started && b.enabled && b.go.live && !b.destroyed) Call(b, method, null); }

        static List<MonoBehaviour> Behaviours()
        {
            var r = new List<MonoBehaviour>();
            foreach (var g in objects.ToArray()) if (g.live) foreach (var c in g.comps) if (c is MonoBehaviour) r.Add((MonoBehaviour)c);
            return r;
        }

        // Awake for each behaviour the first time its object is live (created, activated, or parented into the scene).
        internal static void Wake(GameObject g)
        {
            if (DeferAwake || g == null || !g.live) return;
            foreach (var c in g.comps.ToArray())
            {
                var b = c as MonoBehaviour;
                if (b != null && !b.awoken && !b.destroyed && g.live) { b.awoken = true; Call(b, "Awake", null); }
            }
            foreach (var ch in g.transform.children.ToArray()) Wake(ch.gameObject);
        }

        internal static void StopCoroutinesIn(GameObject g) { foreach (var c in coroutines) if (c.owner.go == null || !c.owner.go.live) c.done = true; }

        internal static void Step(Coroutine co)
        {
            while (true)
            {
                if (co.done || co.owner.destroyed || !co.owner.go.live) { co.done = true; coroutines.Remove(co); return; }
                if (co.wait != null)
                {
                    if (co.lastFrame == Time.frameCount) return;
                    if (co.wait is WaitForSeconds && Time.time < co.until) return;
                    if (co.wait is WWW && !((WWW)co.wait).isDone) return;
                    if (co.wait is Coroutine && !((Coroutine)co.wait).done) return;
                }
                co.wait = null;
                var e = co.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { co.done = true; coroutines.Remove(co); Report(ex); return; }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { co.done = true; coroutines.Remove(co); return; }
                    continue;
                }
                var cur = e.Current;
                if (cur is IEnumerator) { co.stack.Push((IEnumerator)cur); continue; }
                if (cur is WaitForSeconds) co.until = Time.time + ((WaitForSeconds)cur).seconds;
                co.wait = cur ?? new object();
                co.lastFrame = Time.frameCount;
                return;
            }
        }

        internal static void After(float t, Object owner, Action act, bool atEnd) => timers.Add(new Timer { due = Time.time + t, owner = owner, act = act, atEnd = atEnd });
        static void RunTimers(bool atEnd)
        {
            foreach (var t in timers.ToArray())
            {
                if (t.atEnd != atEnd || t.due > Time.time || !timers.Remove(t)) continue;
                var owner = t.owner as GameObject ?? (t.owner as Component)?.gameObject;
                if ((object)t.owner != null && (owner == null || !owner.live)) continue;
                try { t.act(); } catch (Exception ex) { Report(ex); }
            }
        }

        internal static void DestroyObject(GameObject g)
        {
            foreach (var ch in g.transform.children.ToArray()) DestroyObject(ch.gameObject);
            g.comps.ForEach(c => c.destroyed = true);
            g.destroyed = true;
            g.transform.parentT?.children.Remove(g.transform);
            objects.Remove(g);
            StopCoroutinesIn(g);
        }
        internal static void DestroyComponent(Component c)
        {
            if (c is Transform) return;
            c.destroyed = true;
            c.go.comps.Remove(c);
            coroutines.ForEach(co => { if (co.owner == c) co.done = true; });
        }

        // The most derived declaration of the name wins, private ones in base classes included.
        internal static MethodInfo FindMethod(Type type, string name, bool hasArg)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + hasArg;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (var t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo zero = null, one = null;
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.ContainsGenericParameters) continue;
                    int n = mi.GetParameters().Length;
                    if (n == 0 && zero == null) zero = mi; else if (n == 1 && one == null) one = mi;
                }
                m = hasArg ? (one ?? zero) : (zero ?? one);
            }
            return methods[key] = m;
        }

        // A message that reaches the method still sending it would recurse without end in the engine: here it is
        // reported as an error and not entered again.
        internal static bool Call(MonoBehaviour b, string name, object arg)
        {
            var m = FindMethod(b.GetType(), name, arg != null);
            if (m == null) return false;
            string key = b.id + ":" + name;
            if (!inCall.Add(key)) { Report(new InvalidOperationException(b.GetType().Name + "." + name + " reached itself: endless recursion")); return true; }
            try
            {
                var ps = m.GetParameters();
                object[] args = null;
                if (ps.Length == 1) { var pt = ps[0].ParameterType; args = new[] { pt.IsInstanceOfType(arg) ? arg : pt.IsValueType ? Activator.CreateInstance(pt) : null }; }
                var r = m.Invoke(b, args);
                if (r is IEnumerator) b.StartCoroutine((IEnumerator)r);
            }
            catch (TargetInvocationException ex) { Report(ex.InnerException ?? ex); }
            finally { inCall.Remove(key); }
            return true;
        }

        internal static bool Send(GameObject g, string name, object arg)
        {
            if (g == null || !g.live) return false;
            bool any = false;
            foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour && !c.destroyed) any |= Call((MonoBehaviour)c, name, arg);
            return any;
        }

        internal static void Report(Exception ex)
        {
            Exceptions.Add(ex);
            Debug.LogError(ex.ToString());
            if (RethrowExceptions) throw new Exception("Exception in game code", ex);
        }

        static List<T> Live<T>() where T : Component
        {
            var r = new List<T>();
            foreach (var g in objects.ToArray()) if (g.live) foreach (var c in g.comps) if (c is T) r.Add((T)c);
            return r;
        }

        internal static long PairKey(Collider2D a, Collider2D b) => a.id < b.id ? ((long)a.id << 32) | (uint)b.id : ((long)b.id << 32) | (uint)a.id;

        // Pairs of enabled colliders (at least one with a body) whose boxes start to overlap (or a body that
        // landed on top) get OnTriggerEnter2D (either is a trigger) or OnCollisionEnter2D, on both objects.
        static void Contacts()
        {
            var cols = Live<Collider2D>().FindAll(c => c.enabled);
            var rbs = cols.ConvertAll(c => c.attachedRigidbody);
            var boxes = cols.ConvertAll(c => c.bounds);
            var now = new HashSet<long>();
            var enter = new List<Collider2D[]>();
            for (int i = 0; i < cols.Count; i++)
                if (rbs[i] != null)
                    for (int j = 0; j < cols.Count; j++)
                    {
                        Collider2D a = cols[i], b = cols[j];
                        // Layers play no part in which pairs are checked; Unity skips pairs whose
                        // layers are set not to collide in its physics settings.
                        if ((rbs[j] != null && j <= i) || a.go == b.go || rbs[j] == rbs[i]) continue;
                        long k = PairKey(a, b);
                        if (!boxes[i].Overlaps2D(boxes[j]) && !Physics2D.landed.Contains(k)) continue;
                        if (now.Add(k) && !contacts.Contains(k)) enter.Add(new[] { a, b });
                    }
            contacts.Clear(); contacts.UnionWith(now);
            // Only Enter messages are sent; Unity also sends the Stay messages while a pair stays
            // in contact and the Exit messages when it separates.
            foreach (var p in enter)
            {
                bool trig = p[0].isTrigger || p[1].isTrigger;
                Send(p[0].go, trig ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trig ? (object)p[1] : new Collision2D(p[1]));
                Send(p[1].go, trig ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trig ? (object)p[0] : new Collision2D(p[0]));
            }
        }

        static void Visibility()
        {
            var cams = Live<Camera>().FindAll(c => c.enabled);
            foreach (var g in objects.ToArray())
                foreach (var c in g.comps.ToArray())
                {
                    var r = c as Renderer;
                    if (r == null) continue;
                    // Visibility is a 2D overlap of the renderer's box with each enabled camera's
                    // view box; Unity also counts the editor's Scene view cameras.
                    bool vis = g.live && r.enabled && cams.Exists(cam => cam.ViewBounds.Overlaps2D(r.bounds));
                    if (vis == r.visible) continue;
                    r.visible = vis;
                    Send(g, vis ? "OnBecameVisible" : "OnBecameInvisible", null);
                }
        }
    }

    // Instantiate: copies the object, its children and components (shallow copies of their fields); references
    // to objects and components inside the original hierarchy are pointed at their copies.
    static class Cloner
    {
        static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Clone(Object original)
        {
            // Returns the first component of the original's type on the copy, which is a different
            // one when the object has several of that type; Unity returns the copy of the very
            // component passed.
            if (original is Component) return ((GameObject)Clone(((Component)original).gameObject)).GetComponent(original.GetType());
            if (!(original is GameObject)) { var o = (Object)memberwise.Invoke(original, null); o.id = new Object().id; return o; }
            var map = new Dictionary<object, object>();
            bool old = Engine.DeferAwake; Engine.DeferAwake = true;
            GameObject root;
            try
            {
                root = Copy((GameObject)original, null, map);
                root.name = original.name + "(Clone)";
                foreach (var v in map.Values) if (v is Component && !(v is Transform)) Redirect((Component)v, map);
            }
            finally { Engine.DeferAwake = old; }
            Engine.Wake(root);
            return root;
        }

        static GameObject Copy(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer, selfActive = src.selfActive };
            var t = g.transform;
            map[src] = g; map[src.transform] = t;
            if (parent != null) { t.parentT = parent; parent.children.Add(t); }
            t.localPosition = src.transform.localPosition; t.localScale = src.transform.localScale; t.localRotation = src.transform.localRotation;
            foreach (var c in src.comps)
            {
                if (c is Transform || c.destroyed) continue;
                // MemberwiseClone copies every field, private and non-serialized ones included;
                // Unity's Instantiate copies only serialized fields and leaves the others at their
                // initial values.
                var k = (Component)memberwise.Invoke(c, null);
                k.go = g; k.id = new Object().id;
                if (k is MonoBehaviour) ((MonoBehaviour)k).awoken = ((MonoBehaviour)k).started = false;
                if (k is Renderer) ((Renderer)k).visible = false;
                g.comps.Add(k);
                map[c] = k;
            }
            foreach (var ch in src.transform.children) Copy(ch.gameObject, t, map);
            return g;
        }

        // Arrays, lists, dictionaries and [Serializable] plain objects get their own copies, with their object references redirected too.
        static void Redirect(Component k, Dictionary<object, object> map)
        {
            Func<object, object> f = null;
            f = o =>
            {
                if (o == null || map.ContainsKey(o)) return o == null ? null : map[o];
                var ot = o.GetType();
                if (o is Object || !ot.IsClass || !ot.IsSerializable || o is Delegate || (ot.Namespace ?? "").StartsWith("System")) return o;
                var c = memberwise.Invoke(o, null);
                foreach (var fi in ot.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) if (fi.GetValue(c) is Object) fi.SetValue(c, f(fi.GetValue(c)));
                return c;
            };
            for (var t = k.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var fi in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var v = fi.GetValue(k);
                    var ft = v?.GetType();
                    if (v is Object) fi.SetValue(k, f(v));
                    else if (v is Array)
                    {
                        var a = (Array)((Array)v).Clone();
                        if (!ft.GetElementType().IsValueType) for (int i = 0; i < a.Length; i++) a.SetValue(f(a.GetValue(i)), i);
                        fi.SetValue(k, a);
                    }
                    else if (v is IList && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var l = (IList)Activator.CreateInstance(ft);
                        foreach (var x in (IList)v) l.Add(f(x));
                        fi.SetValue(k, l);
                    }
                    else if (v is IDictionary && ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                    {
                        var d = (IDictionary)Activator.CreateInstance(ft);
                        foreach (DictionaryEntry e in (IDictionary)v) d[e.Key] = f(e.Value);
                        fi.SetValue(k, d);
                    }
                    else if (v != null) { var nv = f(v); if (!ReferenceEquals(nv, v)) fi.SetValue(k, nv); }
                }
            k.Remap(f);
        }
    }
}
