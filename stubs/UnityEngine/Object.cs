// Stand-in for the game engine (UnityEngine): plain objects, game objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 52, HideAndDontSave = 61 }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool destroyed, dontDestroyOnLoad;
        string objName = "";
        public HideFlags hideFlags;

        public virtual string name { get => objName; set => objName = value; }
        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override bool Equals(object o) => o is Object ? this == (Object)o : (o == null && destroyed);
        public override int GetHashCode() => id;

        // A destroyed object compares equal to null, as in the engine.
        static bool IsNull(Object o) => (object)o == null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static Object Instantiate(Object original) => Cloner.Clone(original);
        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var o = Cloner.Clone(original);
            var t = o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
            t.position = position; t.rotation = rotation;
            return o;
        }

        // Destroy takes effect at the end of the frame (or after t seconds); DestroyImmediate at once.
        public static void Destroy(Object obj, float t = 0f) { if (!IsNull(obj)) Engine.After(t, null, () => DestroyImmediate(obj), true); }
        public static void DestroyImmediate(Object obj)
        {
            if (IsNull(obj)) return;
            // A Transform passed to DestroyImmediate destroys its whole game object here, whereas
            // Unity refuses to destroy a Transform and logs an error.
            if (obj is GameObject) Engine.DestroyObject((GameObject)obj);
            else if (obj is Transform) Engine.DestroyObject(((Transform)obj).gameObject);
            else if (obj is Component) Engine.DestroyComponent((Component)obj);
            else obj.destroyed = true;
        }
        public static void DontDestroyOnLoad(Object target) { if (!IsNull(target)) target.dontDestroyOnLoad = true; }

        public static T FindObjectOfType<T>() where T : Object { var a = FindObjectsOfType<T>(); return a.Length > 0 ? a[0] : null; }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var r = new List<T>();
            foreach (var go in Engine.objects.ToArray())
                if (go.live) { if (go is T) r.Add((T)(Object)go); foreach (var c in go.comps) if (c is T) r.Add((T)(Object)c); }
            return r.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        readonly Transform tr;
        internal bool selfActive = true, asset;
        string objTag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            tr = new Transform { go = this };
            comps.Add(tr);
            Engine.objects.Add(this);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        /// <summary>
        /// Any string is taken as a tag and null becomes Untagged, whereas Unity throws when the
        /// tag is not defined in its tag list.
        /// </summary>
        public string tag { get => objTag; set => objTag = value ?? "Untagged"; }
        public bool CompareTag(string t) => objTag == t;
        public bool activeSelf => selfActive;
        public bool activeInHierarchy => selfActive && (tr.parent == null || tr.parent.gameObject.activeInHierarchy);
        // Live: not destroyed, active in the hierarchy and not part of a prefab.
        internal bool live => !destroyed && activeInHierarchy && !tr.root.gameObject.asset;
        public bool IsPrefab => tr.root.gameObject.asset;

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            selfActive = value;
            if (value) Engine.Wake(this); else Engine.StopCoroutinesIn(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            // As in the engine, the bare base behaviour is no script: it is refused and null comes back.
            if (type == typeof(MonoBehaviour)) { Debug.LogError("AddComponent asking for invalid type MonoBehaviour"); return null; }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(rc.type) == null) AddComponent(rc.type);
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            comps.Add(c);
            Engine.Wake(this);
            return c;
        }
        public Component GetComponent(Type type) => comps.Find(c => !c.destroyed && type.IsInstanceOfType(c));
        public T GetComponent<T>() { var c = GetComponent(typeof(T)); return c == null ? default(T) : (T)(object)c; }
        public T[] GetComponents<T>() => comps.FindAll(c => !c.destroyed && c is T).ConvertAll(c => (T)(object)c).ToArray();
        public T GetComponentInChildren<T>() { var a = GetComponentsInChildren<T>(); return a.Length > 0 ? a[0] : default(T); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var r = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                r.AddRange(GetComponents<T>());
                foreach (var ch in tr.children.ToArray()) r.AddRange(ch.gameObject.GetComponentsInChildren<T>(includeInactive));
            }
            return r.ToArray();
        }
        public T GetComponentInParent<T>()
        {
            // Inactive objects on the way up are searched too, unlike Unity, which by default
            // returns only components on active game objects.
            for (var t = tr; t != null; t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
            return default(T);
        }

        // Messages go by name to every MonoBehaviour on the object, private methods included.
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!Engine.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool any = false;
            for (var t = tr; t != null; t = t.parent) any |= Engine.Send(t.gameObject, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// The whole name is compared, so a path such as a/b matches only an object literally named
        /// that, unlike Unity, which walks the hierarchy along the path.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.Find(g => g.live && g.name == name);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.transform;
        public override string name { get => go == null ? base.name : go.name; set { if (go == null) base.name = value; else go.name = value; } }
        public string tag { get => go.tag; set => go.tag = value; }
        public bool CompareTag(string tag) => go.CompareTag(tag);
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponent<T>() => go.GetComponent<T>();
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(methodName, value, options);
        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessageUpwards(methodName, value, options);

        public Collider2D collider2D => GetComponent<Collider2D>();
        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public Camera camera => GetComponent<Camera>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();

        internal virtual void Remap(Func<object, object> map) { }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting enabled only stores the flag here, while Unity also calls OnEnable or OnDisable
        /// on the behaviour.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    // Position and scale compose through the parents (translation and scale only).
    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition, localScale = Vector3.one;
        public Quaternion localRotation;
        internal Transform() { }

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            if (p == this || (object)p == parentT) return;
            Vector3 wp = position, ws = lossyScale;
            if (parentT != null) parentT.children.Remove(this);
            parentT = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays) { position = wp; localScale = Div(ws, ParentScale); }
            Engine.Wake(go);
        }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
        /// <summary>
        /// Only direct children are matched by exact name, whereas Unity also accepts a
        /// slash-separated path through descendants.
        /// </summary>
        public Transform Find(string n) => children.Find(c => c.name == n);

        Vector3 ParentScale => parentT == null ? Vector3.one : parentT.lossyScale;
        static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        public Vector3 lossyScale => Vector3.Scale(ParentScale, localScale);
        public Vector3 position
        {
            get => parentT == null ? localPosition : parentT.position + Vector3.Scale(parentT.lossyScale, localPosition);
            set => localPosition = parentT == null ? value : Div(value - parentT.position, parentT.lossyScale);
        }
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Vector3 eulerAngles { get => localRotation.eulerAngles; set => localRotation.eulerAngles = value; }
        public void Translate(Vector3 translation) => position += translation;
        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }
}
