// The start of the game: builds the scene (Scene.cs), then runs frames and takes typed commands, one per line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

/// <summary>
/// Drives the built game from text commands. Each command runs frames or input through the engine,
/// and Execute adds to its result what the game did during it.
/// </summary>
public static class Program
{
    /// <summary>
    /// Each frame advances the engine by one thirtieth of a second, so "frames 30" moves the engine
    /// on by one second.
    /// </summary>
    public const float FrameTime = 1f / 30;
    public const string Help = "commands: frames N | tap | key NAME | swipe left|right|up|down | press Class.method [N] | level N | push key=value ... | screen | sound | help | quit";

    /// <summary>Set by the last command when it was quit or the game called Application.Quit.</summary>
    public static bool Quit { get; private set; }

    /// <summary>Settings: environment variables or arguments --NAME=value (Scene.SettingNames).</summary>
    public static void Main(string[] args)
    {
        Debug.Writer = Console.Error;
        // Settings throws on any argument not shaped --NAME=value, so a bad argument stops the
        // program before any scene exists.
        Scene.Build(Scene.Settings(args));
        Console.WriteLine("scene built, data folder " + Application.DataFolder + "; " + Help);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine(Execute(line));
            // Quit is set inside Execute, so both the quit command and a game call to
            // Application.Quit end the loop after their line is printed.
            if (Quit) return;
        }
    }

    /// <summary>Runs one command and returns its result line, with URLs opened, Facebook app requests and game exceptions on the way.</summary>
    public static string Execute(string line)
    {
        // A null separator array splits on any whitespace and drops empty words. w[0] is read
        // after the try, so the line must hold at least one word; Main's trim and blank-line skip
        // ensure this.
        var w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        // Counts are taken before the command, so whatever lies past them afterwards was caused by
        // this command. Example: with 2 URLs already opened and one opened now, Skip(2) lists only
        // the new one.
        int quits = Application.QuitCount, errors = Engine.Exceptions.Count, urls = Application.OpenedURLs.Count, requests = FB.AppRequests.Count;
        string r;
        // Any exception from the command becomes an error line. One thrown through the reflection
        // call in Press arrives as TargetInvocationException, and its inner exception carries the
        // game's own message.
        try { r = Run(w); }
        catch (Exception e) { r = "error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message; }
        if (Application.OpenedURLs.Count > urls) r += "; opened " + string.Join(", ", Application.OpenedURLs.Skip(urls));
        foreach (var q in FB.AppRequests.Skip(requests)) r += "; Facebook app request \"" + q.message + "\" filters " + string.Join(",", q.filters ?? new List<object>());
        Quit = w[0] == "quit" || Application.QuitCount > quits;
        if (Application.QuitCount > quits) r += "; the game called Application.Quit";
        // Engine.Exceptions keeps what the game threw during frames. Only the entries added during
        // this command are appended, one per line.
        for (int i = errors; i < Engine.Exceptions.Count; i++)
            r += "\ngame exception: " + Engine.Exceptions[i].GetType().Name + ": " + Engine.Exceptions[i].Message;
        return r;
    }

    static string Run(string[] w)
    {
        var centre = new Vector2(Screen.width / 2f, Screen.height / 2f);
        switch (w[0].ToLowerInvariant())
        {
            case "frames":
                int n = int.Parse(w[1]);
                Frames(n);
                return "ran " + n + " frames, game time " + Time.time.ToString("0.00") + " s" + (Time.timeScale == 0 ? " (time paused)" : "");
            case "tap":
                // A tap is a touch Began plus a click at the centre in one frame, then the touch
                // Ended in the next, so each tap costs two frames.
                Input.AddTouch(TouchPhase.Began, centre); Input.Click(centre); Frames(1);
                Input.AddTouch(TouchPhase.Ended, centre); Frames(1);
                return "tapped the screen centre (2 frames)";
            case "key":
                var key = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true);
                Input.PressKey(key); Frames(1);
                return "key " + key + " (1 frame)";
            case "swipe":
                // The swipe ends 200 pixels from the centre in the named direction. Any other word
                // throws before any touch is added.
                var d = w[1] == "left" ? new Vector2(-200, 0) : w[1] == "right" ? new Vector2(200, 0) : w[1] == "up" ? new Vector2(0, 200) : w[1] == "down" ? new Vector2(0, -200) : throw new ArgumentException("swipe left|right|up|down");
                Input.AddTouch(TouchPhase.Began, centre); Frames(1);
                Input.AddTouch(TouchPhase.Moved, centre + d); Frames(1);
                Input.AddTouch(TouchPhase.Ended, centre + d); Frames(1);
                return "swiped " + w[1] + " (3 frames)";
            case "press": return Press(w[1], w.Length > 2 ? int.Parse(w[2]) : 1);
            case "level": return Level(int.Parse(w[1]));
            case "push":
                // Each word after push is split at its first =, and a word without = gives a key
                // with an empty value. A repeated key makes ToDictionary throw, so nothing is
                // received.
                GoogleCloudMessagingManager.ReceiveNotification(w.Skip(1).Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => (object)(p.Length > 1 ? p[1] : "")));
                return "the device received a push notification with " + (w.Length - 1) + " pair(s)";
            case "screen": return ScreenText();
            case "sound": return SoundText();
            case "help": return Help;
            case "quit": return "bye";
            default: return "unknown command " + w[0] + "; " + Help;
        }
    }

    public static void Frames(int n)
    {
        // Game time comes only from FrameTime; the 1 ms sleep just yields the thread between
        // frames.
        for (int i = 0; i < n; i++) { Engine.Frame(FrameTime); Thread.Sleep(1); }
    }

    // The N-th active button whose onClick names Class.method is pressed; with none, the method is called on the N-th active object with that class.
    static string Press(string what, int n)
    {
        int dot = what.LastIndexOf('.');
        if (dot <= 0) return "press Class.method [N]";
        string cls = what.Substring(0, dot), method = what.Substring(dot + 1);
        var live = Engine.AllObjects.Where(g => !g.IsPrefab && g.activeInHierarchy).ToList();
        // A button matches when any of its onClick entries has a target whose type, or one of its
        // base types, is named cls and whose method name equals method.
        var buttons = live.SelectMany(g => g.GetComponents<UIButton>())
            .Where(b => b.onClick.Any(e => e.target != null && e.methodName == method && Is(e.target.GetType(), cls))).ToList();
        // n is 1-based. Example: with matching buttons A and B, "press X.y 2" presses B, while
        // "press X.y 3" falls through to calling the method directly. An n of 0 or less makes the
        // index negative, and the command ends as an error.
        if (buttons.Count >= n)
        {
            var b = buttons[n - 1];
            return (b.Press() ? "pressed " : "button disabled: ") + PathOf(b.transform) + " (" + what + ")";
        }
        var targets = live.SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(c => Is(c.GetType(), cls)).ToList();
        if (targets.Count < n) return "no active " + cls + (n > 1 ? " number " + n : "");
        MethodInfo m = null;
        // Looks in the component's type, then in each base type, for a parameterless method of
        // that name declared at that level, public or not, static or instance; the first one found
        // is used.
        for (var t = targets[n - 1].GetType(); t != null && m == null; t = t.BaseType)
            m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (m == null) return cls + " has no method " + method + "()";
        m.Invoke(targets[n - 1], null);
        return "called " + what + " on " + PathOf(targets[n - 1].transform) + " (no active button names it)";
    }

    static string Level(int n)
    {
        var s = SelectLevelController.instance;
        if (s == null || !s.gameObject.activeInHierarchy) return "the level select is not open";
        // Level numbers are 1-based. With two level buttons, level 2 presses m_levelsButton[1] and
        // level 3 is refused.
        if (n < 1 || n > s.m_levelsButton.Length) return "levels are 1 to " + s.m_levelsButton.Length;
        var b = s.m_levelsButton[n - 1];
        return (b.Press() ? "pressed " : "button disabled: ") + PathOf(b.transform);
    }

    /// <summary>
    /// Compares simple type names only, walking up the base types, so a subclass also matches the
    /// name of its base class.
    /// </summary>
    static bool Is(Type t, string name) { for (; t != null; t = t.BaseType) if (t.Name == name) return true; return false; }
    static string Clean(string name) => name.Replace("(Clone)", "");
    static string PathOf(Transform t)
    {
        var names = new List<string>();
        // Climbs the parents up to, but not including, the object that holds InitController,
        // putting each name first so the path reads from the top. Example: a Start button under
        // Menu(Clone) gives Menu/Start.
        for (; t != null && t.GetComponent<InitController>() == null; t = t.parent) names.Insert(0, Clean(t.name));
        return string.Join("/", names);
    }

    // One line per active UI object under the UI root: its name and each active label (buttons by their name), then the game.
    static string ScreenText()
    {
        var lines = new List<string>();
        var init = UnityEngine.Object.FindObjectOfType<InitController>();
        if (init != null)
            foreach (Transform ui in init.transform)
            {
                if (!ui.gameObject.activeInHierarchy) continue;
                var labels = ui.GetComponentsInChildren<UILabel>().Select(l =>
                {
                    // A child named Label under a button is shown by the button's name, marked
                    // (disabled) when the button is off; any other label is shown by its own name.
                    var b = l.name == "Label" ? l.transform.parent.GetComponent<UIButton>() : null;
                    return (b != null ? b.name + (b.isEnabled ? "" : "(disabled)") : l.name) + "=\"" + l.text + "\"";
                });
                // Then the loaded pictures (textures) in order, by size, and whether a popup's panel still waits off-screen.
                var images = ui.GetComponentsInChildren<UITexture>().Where(t => t.mainTexture != null).Select(t => t.name + "=" + t.mainTexture.width + "x" + t.mainTexture.height);
                var popup = ui.GetComponent<PopUp>();
                // Off-screen means the panel's local position equals the hide position, so a panel
                // still partway through its slide is not reported.
                bool off = popup != null && popup.m_panel.transform.localPosition == popup.m_hideEndPosition;
                lines.Add(Clean(ui.name) + ": " + string.Join(" ", labels) + (images.Any() ? "; images " + string.Join(" ", images) : "") + (off ? "; panel off-screen" : ""));
            }
        // This line is added only when the running GameController is the parkour game and its
        // object is active. getCurrentLevel is printed plus one, so the first track shows as 1.
        var game = GameController.instance as ParkourStarGameController;
        if (game != null && game.gameObject.activeInHierarchy)
        {
            var p = PlayerController.instance;
            lines.Add("Game: track " + (game.getCurrentLevel() + 1) + " " + game.getCurrentLevelName() + ", countdown " + (game.m_countDownController.isPlaying() ? "running" : "over")
                + ", runner " + (p.isMoving() ? "moving" : "stopped") + " at " + p.getPosition());
        }
        if (ChartboostSDK.Chartboost.Shown.Count > 0 || ChartboostSDK.Chartboost.Showing != null)
            lines.Add("Ads: " + (ChartboostSDK.Chartboost.Showing != null ? ChartboostSDK.Chartboost.Showing + " showing; " : "") + "shown " + ChartboostSDK.Chartboost.Shown.Count + " (" + string.Join(", ", ChartboostSDK.Chartboost.Shown) + ")");
        if (Time.timeScale == 0) lines.Add("(time paused)");
        return lines.Count == 0 ? "nothing active" : string.Join("\n", lines);
    }

    static string SoundText()
    {
        var sc = SoundController.instance;
        if (sc == null) return "no sound controller yet";
        // Inactive children are included. Each source prints its clip name or none, then playing
        // or stopped, loop if set, and its volume when that is not 1.
        var sources = sc.GetComponentsInChildren<AudioSource>(true).Select(s => (s.clip == null ? "none" : s.clip.name)
            + (s.isPlaying ? " playing" : " stopped") + (s.loop ? " loop" : "") + (s.volume != 1 ? " volume " + s.volume : ""));
        List<string> recent;
        // The history is read under its lock, keeping at most the last three entries, each cut
        // before its first " on ". Example: with 5 entries, Skip(2) keeps entries 3 to 5; with 2
        // entries, Skip(0) keeps both.
        lock (AudioSource.History) recent = AudioSource.History.Skip(Math.Max(0, AudioSource.History.Count - 3)).Select(h => h.Substring(0, h.IndexOf(" on "))).ToList();
        return "sound: " + (sources.Any() ? string.Join(", ", sources) : "no sources") + "; last calls: " + string.Join(", ", recent);
    }
}
