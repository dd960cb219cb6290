// Stand-in for the game engine (UnityEngine): time, input fed by the host, screen, application, logging, preferences, attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // Advanced by Engine.Frame; timeScale scales time and deltaTime, not unscaledTime.
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float timeSinceLevelLoad { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale = 1f, fixedDeltaTime = 0.02f;
        internal static void Advance(float dt) { frameCount++; unscaledTime += dt; deltaTime = dt * timeScale; time += deltaTime; timeSinceLevelLoad += deltaTime; }
        internal static void Reset() { time = deltaTime = unscaledTime = timeSinceLevelLoad = 0; frameCount = 0; timeScale = 1; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId, tapCount;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, A = 97, D = 100, S = 115, W = 119, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319 }

    // Fed by the host before a frame (touches, keys and mouse buttons pressed this frame); cleared after the frame.
    public static class Input
    {
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly bool[] mouseDown = new bool[3];
        public static bool multiTouchEnabled = true;
        public static Vector3 mousePosition;

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetMouseButtonDown(int b) => mouseDown[b];

        public static void PressKey(KeyCode key) => keysDown.Add(key);
        public static void AddTouch(TouchPhase phase, Vector2 position, int fingerId = 0) => touches.Add(new Touch { phase = phase, position = position, fingerId = fingerId, tapCount = 1 });
        public static void Click(Vector2 position, int button = 0) { mousePosition = position; mouseDown[button] = true; }
        internal static void EndFrame() { keysDown.Clear(); touches.Clear(); Array.Clear(mouseDown, 0, 3); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1280 by 720 unless the host changes them; in Unity these report the actual
        /// screen or window size.
        /// </summary>
        public static int width = 1280, height = 720;
        public static float dpi = 160;
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    // Paths come from GAME_DATA_DIR (default: a folder under the temp dir); OpenURL and Quit are recorded.
    public static class Application
    {
        /// <summary>
        /// A fixed value the host may set; Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static readonly List<string> OpenedURLs = new List<string>();
        public static int QuitCount;
        static string dataFolder, made;
        public static string DataFolder
        {
            get
            {
                if (string.IsNullOrEmpty(dataFolder)) dataFolder = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dataFolder)) dataFolder = Path.Combine(Path.GetTempPath(), "game-data");
                if (made != dataFolder) { Directory.CreateDirectory(dataFolder); made = dataFolder; }
                return dataFolder;
            }
            set => dataFolder = value;
        }
        public static string persistentDataPath => DataFolder;
        public static string temporaryCachePath { get { var p = Path.Combine(DataFolder, "cache"); Directory.CreateDirectory(p); return p; } }
        public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Only counts and logs; Unity closes the running player and ignores the call in the
        /// editor.
        /// </summary>
        public static void Quit() { QuitCount++; Debug.Log("Application.Quit"); }
    }

    public static class Debug
    {
        public static TextWriter Writer;
        public static readonly List<string> Lines = new List<string>();
        static void Write(string prefix, object message)
        {
            string s = prefix + (message ?? "Null");
            lock (Lines) { Lines.Add(s); if (Lines.Count > 10000) Lines.RemoveRange(0, 1000); }
            (Writer ?? Console.Out).WriteLine(s);
        }
        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
    }

    // Preferences kept in a file in the data folder, written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;
        static string FilePath => Path.Combine(Application.DataFolder, "playerprefs.txt");
        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null && loadedFrom == FilePath) return values;
                loadedFrom = FilePath;
                values = new Dictionary<string, string>();
                if (File.Exists(loadedFrom))
                    foreach (var line in File.ReadAllLines(loadedFrom))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Uri.UnescapeDataString(line.Substring(0, tab))] = Uri.UnescapeDataString(line.Substring(tab + 1));
                    }
                return values;
            }
        }
        static void Set(string key, string v) { Values[key] = v; Save(); }
        static string Get(string key) { string v; return Values.TryGetValue(key, out v) ? v : null; }
        public static void SetString(string key, string value) => Set(key, "s" + value);
        public static string GetString(string key, string defaultValue = "") { var v = Get(key); return v != null && v[0] == 's' ? v.Substring(1) : defaultValue; }
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void Save()
        {
            var lines = new List<string>();
            foreach (var kv in Values) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
            File.WriteAllLines(FilePath, lines);
        }
    }

    /// <summary>
    /// Every method here draws nothing; Unity draws these gizmos in the editor's Scene view.
    /// </summary>
    public static class Gizmos
    {
        public static Color color;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
    }

    public static class GUI
    {
        public static int depth;
        /// <summary>
        /// Draws nothing; Unity draws the texture on screen during OnGUI.
        /// </summary>
        public static void DrawTexture(Rect position, Texture image) { }
    }

    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public readonly Type type; public RequireComponent(Type t) { type = t; } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
