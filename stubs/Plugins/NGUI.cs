// Stand-in for the NGUI user-interface plugin: widgets, buttons, scroll view, event delegates and position/alpha tweens.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth, width = 100, height = 100;
    public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
}

public class UITexture : UIWidget
{
    public Texture mainTexture;
}

public class UIScrollView : MonoBehaviour
{
    public int ResetCount, UpdateCount;
    /// <summary>
    /// These only count calls, while NGUI's ResetPosition and UpdatePosition move the content and
    /// scroll bars; this stub never touches the transform.
    /// </summary>
    public void ResetPosition() { ResetCount++; }
    public void UpdatePosition() { UpdateCount++; }
}

public class UIButton : MonoBehaviour
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();
    bool buttonEnabled = true;
    public bool isEnabled
    {
        get { return enabled && buttonEnabled && (collider2D == null || collider2D.enabled); }
        set { buttonEnabled = value; var c = collider2D; if (c != null) c.enabled = value; }
    }
    void OnClick()
    {
        if (!isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); } finally { current = null; }
    }
    // What a tap on the button does: runs its onClick list when the button is enabled and active.
    public bool Press()
    {
        if (gameObject == null || !gameObject.activeInHierarchy || !isEnabled) return false;
        OnClick();
        return true;
    }
}

[Serializable]
public class EventDelegate
{
    public delegate void Callback();
    public MonoBehaviour target;
    public string methodName;
    public bool oneShot;
    Callback callback;

    public EventDelegate() { }
    public EventDelegate(Callback call) { callback = call; }
    public EventDelegate(MonoBehaviour target, string methodName) { this.target = target; this.methodName = methodName; }

    public bool Execute()
    {
        if (callback != null) { callback(); return true; }
        if (target == null || string.IsNullOrEmpty(methodName)) return false;
        // Only methods without parameters are found, so a target that needs parameters logs an
        // error here, while NGUI's EventDelegate can pass parameters.
        var m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
        if (m == null) { Debug.LogError("EventDelegate: no method " + methodName + " on " + target.GetType().Name); return false; }
        try { m.Invoke(target, null); } catch (TargetInvocationException e) { throw e.InnerException ?? e; }
        return true;
    }
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (var d in list.ToArray())
        {
            d.Execute();
            if (d.oneShot) list.Remove(d);
        }
    }
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        list.Clear();
        return Add(list, callback);
    }
    public static void Set(List<EventDelegate> list, EventDelegate del) { list.Clear(); list.Add(del); }
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        var d = new EventDelegate(callback);
        list.Add(d);
        return d;
    }
    public static void Add(List<EventDelegate> list, EventDelegate del) { list.Add(del); }
    public static bool Remove(List<EventDelegate> list, Callback callback) { return list.RemoveAll(d => d.callback == callback) > 0; }
}

public abstract class UITweener : MonoBehaviour
{
    public enum Style { Once, Loop, PingPong }
    public static UITweener current;
    public AnimationCurve animationCurve = DefaultCurve();
    public float delay, duration = 1f;
    public bool ignoreTimeScale = true;
    public Style style = Style.Once;
    public GameObject eventReceiver;
    public string callWhenFinished;
    public List<EventDelegate> onFinished = new List<EventDelegate>();
    bool begun;
    float startTime, factor;

    static AnimationCurve DefaultCurve() { return new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f)); }
    float Now { get { return ignoreTimeScale ? Time.unscaledTime : Time.time; } }

    protected abstract void OnUpdate(float value, bool isFinished);

    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.begun = false;
        comp.factor = 0f;
        comp.duration = duration;
        comp.style = Style.Once;
        comp.animationCurve = DefaultCurve();
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.enabled = true;
        return comp;
    }

    void Update()
    {
        if (!begun) { begun = true; startTime = Now + delay; }
        if (Now < startTime) return;
        factor = duration <= 0f ? 1f : Mathf.Clamp01((Now - startTime) / duration);
        bool done = factor >= 1f && style == Style.Once;
        Sample(factor, done);
        // PingPong restarts from the start value just like Loop, while NGUI's PingPong reverses
        // direction each cycle.
        if (style != Style.Once && factor >= 1f) startTime = Now;
        if (!done) return;
        enabled = false;
        current = this;
        try
        {
            EventDelegate.Execute(onFinished);
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
        }
        finally { current = null; }
    }

    public void Sample(float f, bool isFinished) { OnUpdate(animationCurve != null ? animationCurve.Evaluate(f) : f, isFinished); }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public bool worldSpace;
    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }
    protected override void OnUpdate(float f, bool isFinished) { value = from * (1f - f) + to * f; }
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f, to = 1f;
    float ownAlpha = 1f;
    public float value
    {
        get { var w = GetComponent<UIWidget>(); return w != null ? w.alpha : ownAlpha; }
        set { var w = GetComponent<UIWidget>(); if (w != null) w.alpha = value; else ownAlpha = value; }
    }
    protected override void OnUpdate(float f, bool isFinished) { value = Mathf.Lerp(from, to, f); }
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f) { comp.Sample(1f, true); comp.enabled = false; }
        return comp;
    }
}
