// Stand-in for the game engine (UnityEngine): 2D colliders and bodies, animator, audio, particles, renderers, camera, textures and WWW.
// Physics is kept small: gravity and velocity move a body, and the one collision response is landing (a falling
// body's box coming down onto a non-trigger collider's box is put on top of it, its downward velocity zeroed;
// no friction, no bounce, nothing blocks sideways).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
        /// <summary>
        /// Gives a zero-size box at the object's position; in Unity a collider's bounds cover its
        /// actual shape.
        /// </summary>
        public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
    }

    // The box is centre + size scaled by the transform, in world space.
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public Vector2 center { get => offset; set => offset = value; }
        public override Bounds bounds
        {
            // The transform's rotation is ignored, so a rotated box keeps an axis-aligned size
            // here, while Unity's bounds enclose the rotated box.
            get { var s = transform.lossyScale; return new Bounds(transform.position + Vector3.Scale(s, offset), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0)); }
        }
    }

    public class Collision2D
    {
        public Collision2D(Collider2D other) { collider = other; }
        public Collider2D collider { get; }
        public GameObject gameObject => collider.gameObject;
        public Transform transform => collider.transform;
        public Rigidbody2D rigidbody => collider.attachedRigidbody;
    }

    public enum ForceMode2D { Force, Impulse }

    // Moved by Physics2D each frame unless kinematic: gravity, then velocity; the only collision response is landing.
    public class Rigidbody2D : Component
    {
        public float mass = 1, gravityScale = 1;
        public bool isKinematic;
        public Vector2 velocity;
        /// <summary>
        /// In Force mode, force/mass times fixedDeltaTime is added to the velocity at once; Unity
        /// accumulates the force and applies it in the next physics step.
        /// </summary>
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) { if (mass > 0) velocity += force / mass * (mode == ForceMode2D.Impulse ? 1f : Time.fixedDeltaTime); }
        /// <summary>
        /// The force is applied along world axes, ignoring rotation, whereas Unity treats it as
        /// relative to the body's own rotation.
        /// </summary>
        public void AddRelativeForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) => AddForce(force, mode);
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        public static float defaultContactOffset = 0.01f;
        // Pairs of colliders (Engine.PairKey) where a body came to rest on top this step: in contact though only touching.
        internal static readonly HashSet<long> landed = new HashSet<long>();

        // A falling body whose box was above a non-trigger collider's top (within the contact offset) and now
        // overlaps it is put on top of the highest such collider and its downward velocity is zeroed.
        internal static void Step(float dt)
        {
            landed.Clear();
            var solid = new List<Collider2D>();
            foreach (var g in Engine.objects.ToArray())
                if (g.live) foreach (var c in g.comps) if (c is Collider2D && ((Collider2D)c).enabled && !((Collider2D)c).isTrigger) solid.Add((Collider2D)c);
            foreach (var g in Engine.objects.ToArray())
                if (g.live)
                    foreach (var c in g.comps.ToArray())
                    {
                        var rb = c as Rigidbody2D;
                        if (rb == null || rb.isKinematic) continue;
                        var own = solid.FindAll(k => k.attachedRigidbody == rb);
                        var before = own.ConvertAll(k => k.bounds.min.y);
                        rb.velocity += gravity * rb.gravityScale * dt;
                        g.transform.position += (Vector3)(rb.velocity * dt);
                        if (rb.velocity.y >= 0) continue;
                        float lift = 0;
                        var under = new List<long>();
                        for (int i = 0; i < own.Count; i++)
                            foreach (var o in solid)
                            {
                                if (o.attachedRigidbody == rb) continue;
                                Bounds a = own[i].bounds, b = o.bounds;
                                if (before[i] < b.max.y - defaultContactOffset || !a.Overlaps2D(b)) continue;
                                lift = Math.Max(lift, b.max.y - a.min.y);
                                under.Add(Engine.PairKey(own[i], o));
                            }
                        if (under.Count == 0) continue;
                        g.transform.position += new Vector3(0, lift, 0);
                        rb.velocity = new Vector2(rb.velocity.x, 0);
                        landed.UnionWith(under);
                    }
        }
    }

    // Triggers set by the game are recorded; events configured by the host run by name after their delay.
    public class Animator : Behaviour
    {
        public class Event { public string trigger, method; public float delay; public Object target; }
        public List<Event> Events = new List<Event>();
        public List<string> Triggers = new List<string>();
        public HashSet<string> ActiveTriggers = new HashSet<string>();
        public bool NewTriggerCancelsPending;

        // target: a MonoBehaviour (its method is called), a GameObject (SendMessage), or null (this animator's object).
        public void AddEvent(string trigger, float delay, Object target, string method) => Events.Add(new Event { trigger = trigger, delay = delay, target = target, method = method });
        public void SetTrigger(string name)
        {
            if (NewTriggerCancelsPending) Engine.timers.RemoveAll(t => t.owner == this);
            Triggers.Add(name);
            ActiveTriggers.Add(name);
            foreach (var e in Events.ToArray()) if (e.trigger == name) { var ev = e; Engine.After(ev.delay, this, () => Fire(ev), false); }
        }
        public void ResetTrigger(string name) => ActiveTriggers.Remove(name);
        void Fire(Event e)
        {
            var b = e.target as MonoBehaviour;
            if (b != null) { if (b.go.live) Engine.Call(b, e.method, null); }
            else (e.target as GameObject ?? (e.target as Component)?.gameObject ?? gameObject).SendMessage(e.method, null, SendMessageOptions.DontRequireReceiver);
        }
        internal override void Remap(Func<object, object> map)
        {
            Events = Events.ConvertAll(e => new Event { trigger = e.trigger, delay = e.delay, target = (Object)map(e.target), method = e.method });
            Triggers = new List<string>(); ActiveTriggers = new HashSet<string>();
        }
    }

    public class AudioClip : Object
    {
        public float length;
        public AudioClip(string name = "", float length = 0) { this.name = name; this.length = length; }
    }

    public class AudioListener : Behaviour { }

    // State only; every call is recorded in History as "<what> <clip> on <object>".
    public class AudioSource : Behaviour
    {
        public static readonly List<string> History = new List<string>();
        public AudioClip clip;
        public float volume = 1;
        public bool loop, playOnAwake = true;
        bool playing;
        float startedAt;
        public bool isPlaying => playing && Time.time >= startedAt && (loop || clip == null || clip.length <= 0 || Time.time - startedAt < clip.length);
        void Record(string what, AudioClip c) { lock (History) History.Add(what + " " + (c == null ? "null" : c.name) + " on " + name); }
        public void Play() { playing = true; startedAt = Time.time; Record("Play", clip); }
        public void PlayDelayed(float delay) { playing = true; startedAt = Time.time + delay; Record("PlayDelayed " + delay.ToString(System.Globalization.CultureInfo.InvariantCulture), clip); }
        public void Pause() { playing = false; Record("Pause", clip); }
        public void Stop() { playing = false; Record("Stop", clip); }
        /// <summary>
        /// Only recorded: no sound plays, isPlaying is unchanged and volumeScale is ignored, unlike
        /// Unity, which plays the clip alongside whatever the source is playing.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale = 1f) => Record("PlayOneShot", c);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public int PlayCount, ClearCount;
        public void Play() { isPlaying = true; PlayCount++; }
        public void Stop() => isPlaying = false;
        /// <summary>
        /// Only counted, with withChildren ignored; Unity removes the live particles, those of
        /// child systems too when withChildren is true.
        /// </summary>
        public void Clear(bool withChildren = true) => ClearCount++;
    }

    public class Material : Object { public int renderQueue = 2000; }

    // Visible while its bounds overlap a camera's view; the engine sends OnBecameVisible/OnBecameInvisible on change.
    public class Renderer : Component
    {
        internal bool visible;
        public bool isVisible => visible;
        Material mat;
        public bool enabled { get; set; } = true;
        public Material material { get => mat ?? (mat = new Material()); set => mat = value; }
        public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
        internal override void Remap(Func<object, object> map) { if (mat != null) mat = new Material { renderQueue = mat.renderQueue }; }
    }

    public class Sprite : Object
    {
        public Bounds bounds = new Bounds(Vector3.zero, new Vector3(1, 1, 0));
        public Sprite(string name = "", float width = 1, float height = 1) { this.name = name; bounds.size = new Vector3(width, height, 0); }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public override Bounds bounds
        {
            get
            {
                var s = transform.lossyScale;
                if (sprite == null) return new Bounds(transform.position, Vector3.zero);
                var z = sprite.bounds.size;
                return new Bounds(transform.position + Vector3.Scale(s, sprite.bounds.center), new Vector3(Math.Abs(s.x * z.x), Math.Abs(s.y * z.y), 0));
            }
        }
    }

    // Orthographic: the view is 2*orthographicSize high around the camera's position, over its rect of the screen.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public Rect rect = new Rect(0, 0, 1, 1);
        public static Camera main
        {
            get
            {
                foreach (var g in Engine.objects) if (g.live && g.CompareTag("MainCamera")) { var c = g.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
                return null;
            }
        }
        public static Camera current => main ?? Array.Find(FindObjectsOfType<Camera>(), c => c.enabled);
        public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
        public float aspect => pixelRect.height == 0 ? 1 : pixelRect.width / pixelRect.height;
        float HalfW => orthographicSize * aspect;
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Rect r = pixelRect; var c = transform.position;
            return new Vector3(c.x + ((p.x - r.x) / r.width * 2 - 1) * HalfW, c.y + ((p.y - r.y) / r.height * 2 - 1) * orthographicSize, c.z + p.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Rect r = pixelRect; var c = transform.position;
            return new Vector3(r.x + ((p.x - c.x) / HalfW + 1) / 2 * r.width, r.y + ((p.y - c.y) / orthographicSize + 1) / 2 * r.height, p.z - c.z);
        }
        internal Bounds ViewBounds => new Bounds(transform.position, new Vector3(2 * HalfW, 2 * orthographicSize, 0));
    }

    public class Texture : Object
    {
        protected int w, h;
        public int width => w;
        public int height => h;
    }

    // Keeps the bytes it was loaded from (PNG size read from the header) and any pixels set.
    public class Texture2D : Texture
    {
        Color[] pixels;
        byte[] data;
        public Texture2D(int width, int height) { w = width; h = height; }
        /// <summary>
        /// Always returns true, and only a PNG header changes width and height; Unity decodes PNG
        /// or JPG data and returns false when it cannot.
        /// </summary>
        public bool LoadImage(byte[] bytes)
        {
            data = bytes;
            if (bytes != null && bytes.Length >= 24 && bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                w = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
                h = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            }
            return true;
        }
        /// <summary>
        /// Returns the bytes last loaded, not the pixels set with SetPixel; Unity encodes the
        /// texture's current pixels.
        /// </summary>
        public byte[] EncodeToPNG() => data ?? new byte[0];
        public void SetPixel(int x, int y, Color c)
        {
            if (x < 0 || y < 0 || x >= w || y >= h) return;
            if (pixels == null) pixels = new Color[w * h];
            pixels[y * w + x] = c;
        }
        public void Apply() { }
    }

    // A real HTTP GET (or a file read for file:// URLs) that a coroutine can wait on.
    public class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task task;
        byte[] data = new byte[0];
        string err;
        public readonly string url;

        public WWW(string url) { this.url = url; task = Task.Run(() => Fetch()); }
        async Task Fetch()
        {
            try
            {
                if (url.StartsWith("file://")) { data = File.ReadAllBytes(new Uri(url).LocalPath); return; }
                using (var resp = await http.GetAsync(url).ConfigureAwait(false))
                {
                    data = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!resp.IsSuccessStatusCode) err = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e) { err = e.InnerException != null ? e.InnerException.Message : e.Message; }
        }
        void Wait() { try { task.Wait(); } catch { } }
        public bool isDone => task.IsCompleted;
        public string error { get { Wait(); return err; } }
        public byte[] bytes { get { Wait(); return data; } }
        public string text
        {
            get
            {
                var b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
        /// <summary>
        /// Does nothing; Unity's Dispose aborts a request still in progress.
        /// </summary>
        public void Dispose() { }
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }
}
