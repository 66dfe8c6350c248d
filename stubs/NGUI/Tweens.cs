// Replacement for the NGUI UI plug-in's tweens (UITweener, TweenAlpha, TweenPosition, UIPlayTween),
// written for this project. An enabled tween advances by Time.deltaTime each Update (linearly, once);
// at its end it applies the end value, disables itself and fires onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    /// <summary>The tween whose onFinished list is running.</summary>
    public static UITweener current;

    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    bool mForward = true;

    /// <summary>How far the tween is, 0 at from and 1 at to.</summary>
    public float tweenFactor { get { return mFactor; } }

    void Update()
    {
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        mFactor += mForward ? step : -step;
        if (mForward ? mFactor < 1f : mFactor > 0f)
        {
            Sample(mFactor, false);
            return;
        }
        mFactor = Mathf.Clamp01(mFactor);
        Sample(mFactor, true);
        enabled = false;
        UITweener old = current;
        current = this;
        try
        {
            EventDelegate.Execute(onFinished);
        }
        finally
        {
            current = old;
        }
    }

    /// <summary>Plays from where the tween is, towards to (forward) or from.</summary>
    public void Play(bool forward)
    {
        mForward = forward;
        enabled = true;
    }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    /// <summary>Goes back to the start of the current direction and applies it.</summary>
    public void ResetToBeginning()
    {
        mFactor = mForward ? 0f : 1f;
        Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished) { OnUpdate(Mathf.Clamp01(factor), isFinished); }

    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Starts a tween of type T on go from its start (added when missing).</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>() ?? go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mForward = true;
        comp.enabled = true;
        return comp;
    }

    protected static float Lerp(float from, float to, float f) { return from + (to - from) * f; }
}

/// <summary>Fades the UIWidget, else the UIPanel, on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    public float value
    {
        get
        {
            UIWidget w = GetComponent<UIWidget>();
            if (w != null)
                return w.alpha;
            UIPanel p = GetComponent<UIPanel>();
            return p != null ? p.alpha : 1f;
        }
        set
        {
            UIWidget w = GetComponent<UIWidget>();
            UIPanel p = GetComponent<UIPanel>();
            if (w != null)
                w.alpha = value;
            else if (p != null)
                p.alpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Lerp(from, to, factor); }
}

/// <summary>Moves its object's local position.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = Vector3.Lerp(from, to, factor); }

    /// <summary>Moves go from where it is to pos over duration seconds.</summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}

/// <summary>Plays the tweens on tweenTarget (its own object by default) and fires onFinished when all have finished.</summary>
public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public bool resetOnPlay;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    [System.NonSerialized] EventDelegate done;
    [System.NonSerialized] int active;

    public void Play(bool tweenForward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if (!go.activeInHierarchy)
            return;
        if (done == null)
            done = new EventDelegate(TweenFinished);
        UITweener[] tweens = go.GetComponents<UITweener>();
        active = tweens.Length;
        foreach (UITweener tw in tweens)
        {
            tw.Play(tweenForward);
            if (resetOnPlay)
                tw.ResetToBeginning();
            if (!tw.onFinished.Contains(done))
                tw.onFinished.Add(done);
        }
    }

    void TweenFinished()
    {
        UITweener.current.onFinished.Remove(done);
        if (--active == 0)
            EventDelegate.Execute(onFinished);
    }
}
