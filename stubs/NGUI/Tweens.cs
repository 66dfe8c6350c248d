// Replacement for the NGUI UI plug-in's tweens (UITweener, TweenAlpha, TweenPosition, UIPlayTween),
// written for this project. An enabled tween advances by Time.deltaTime each Update (linearly, once);
// at its end it applies the end value, disables itself and fires onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float mFactor;
    bool mForward = true;

    void Update()
    {
        float step = duration > 0f ? Time.deltaTime / duration : 1f;
        mFactor += mForward ? step : -step;
        if (mForward ? mFactor < 1f : mFactor > 0f)
        {
            Sample(mFactor);
            return;
        }
        mFactor = Mathf.Clamp01(mFactor);
        Sample(mFactor);
        enabled = false;
        EventDelegate.Execute(onFinished);
    }

    /// <summary>Plays from where the tween is, towards to (forward) or from.</summary>
    public void Play(bool forward)
    {
        mForward = forward;
        enabled = true;
    }

    /// <summary>Goes back to the start of the current direction and applies it.</summary>
    public void ResetToBeginning()
    {
        mFactor = mForward ? 0f : 1f;
        Sample(mFactor);
    }

    public void Sample(float factor) { OnUpdate(Mathf.Clamp01(factor)); }

    protected abstract void OnUpdate(float factor);

    /// <summary>Starts a tween of type T on go from its start (added when missing).</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.AddMissingComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mForward = true;
        comp.enabled = true;
        return comp;
    }
}

/// <summary>Fades the UIWidget, else the UIPanel, on its object.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        float alpha = from + (to - from) * factor;
        UIWidget w = GetComponent<UIWidget>();
        UIPanel p = GetComponent<UIPanel>();
        if (w != null)
            w.alpha = alpha;
        else if (p != null)
            p.alpha = alpha;
    }
}

/// <summary>Moves its object's local position.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }

    /// <summary>Moves go from where it is to pos over duration seconds.</summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = go.transform.localPosition;
        comp.to = pos;
        if (duration <= 0f)
        {
            comp.Sample(1f);
            comp.enabled = false;
        }
        return comp;
    }
}

/// <summary>Plays the tweens on tweenTarget (its own object by default).</summary>
public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public bool resetOnPlay;

    public void Play(bool tweenForward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        if (!go.activeInHierarchy)
            return;
        foreach (UITweener tw in go.GetComponents<UITweener>())
        {
            tw.Play(tweenForward);
            if (resetOnPlay)
                tw.ResetToBeginning();
        }
    }
}
