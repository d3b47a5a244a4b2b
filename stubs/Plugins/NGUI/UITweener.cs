// Stand-in for NGUI (a UI library; not its code): tweens of a widget's position, scale, rotation
// and alpha that play over the frames while enabled, along their animation curve, and call their
// finished callbacks at the end.
using System.Collections.Generic;
using UnityEngine;

public static class EventDelegate
{
    public delegate void Callback();
}

public abstract class UITweener : MonoBehaviour
{
    public AnimationCurve animationCurve = new AnimationCurve();
    public float duration = 1f;
    float factor;
    readonly List<EventDelegate.Callback> onFinished = new List<EventDelegate.Callback>();

    public void SetOnFinished(EventDelegate.Callback callback)
    {
        onFinished.Clear();
        onFinished.Add(callback);
    }

    public void PlayForward()
    {
        enabled = true;
    }

    public void ResetToBeginning()
    {
        factor = 0;
        Sample(0);
    }

    void Update()
    {
        factor = duration > 0 ? Mathf.Lerp(0, 1, factor + Time.deltaTime / duration) : 1;
        Sample(animationCurve.Evaluate(factor));
        if (factor >= 1)
        {
            enabled = false;
            foreach (EventDelegate.Callback callback in onFinished.ToArray())
                callback();
        }
    }

    protected abstract void Sample(float value);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float value)
    {
        transform.localPosition = Vector3.Lerp(from, to, value);
    }

    /// <summary>
    /// Starts moving the object from where it is to pos over the duration.
    /// </summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tween.from = go.transform.localPosition;
        tween.to = pos;
        tween.duration = duration;
        tween.ResetToBeginning();
        tween.enabled = true;
        return tween;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void Sample(float value)
    {
        transform.localScale = Vector3.Lerp(from, to, value);
    }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void Sample(float value)
    {
        transform.localEulerAngles = Vector3.Lerp(from, to, value);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void Sample(float value)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null)
            widget.alpha = Mathf.Lerp(from, to, value);
    }
}
