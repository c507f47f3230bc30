// Stand-in for LeanTween (tweens of alpha and position): the tweens really run, stepped each frame by a hidden LeanTween object; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// LeanTween's own enum also has back, elastic, bounce and other eases; this one stops at the quint
/// curves.
/// </summary>
public enum LeanTweenType
{
    notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
    easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint
}

public class LTDescr
{
    internal GameObject target;
    internal float from, to, time, delay, passed;
    internal Func<float> getFrom;
    internal Action<float> apply;
    internal Action onComplete;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal bool started, done;

    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }

    static float Ease(LeanTweenType e, float t)
    {
        switch (e)
        {
            case LeanTweenType.easeInQuad: return t * t;
            case LeanTweenType.easeOutQuad: return t * (2f - t);
            case LeanTweenType.easeInOutQuad: return t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t;
            case LeanTweenType.easeInCubic: return t * t * t;
            case LeanTweenType.easeOutCubic: { float u = t - 1f; return u * u * u + 1f; }
            case LeanTweenType.easeInOutCubic: return t < 0.5f ? 4f * t * t * t : (t - 1f) * (2f * t - 2f) * (2f * t - 2f) + 1f;
            case LeanTweenType.easeInQuart: return t * t * t * t;
            case LeanTweenType.easeOutQuart: { float u = t - 1f; return 1f - u * u * u * u; }
            case LeanTweenType.easeInOutQuart: { if (t < 0.5f) return 8f * t * t * t * t; float u = t - 1f; return 1f - 8f * u * u * u * u; }
            case LeanTweenType.easeInQuint: return t * t * t * t * t;
            case LeanTweenType.easeOutQuint: { float u = t - 1f; return 1f + u * u * u * u * u; }
            case LeanTweenType.easeInOutQuint: { if (t < 0.5f) return 16f * t * t * t * t * t; float u = t - 1f; return 1f + 16f * u * u * u * u * u; }
            default: return t;
        }
    }

    // Advances by dt; returns true when finished.
    internal bool Step(float dt)
    {
        if (done) return true;
        if (target == null) { done = true; return true; }
        if (delay > 0f) { delay -= dt; if (delay > 0f) return false; dt = -delay; delay = 0f; }
        if (!started) { from = getFrom(); started = true; }
        passed += dt;
        float t = time <= 0f ? 1f : Mathf.Clamp01(passed / time);
        apply(from + (to - from) * Ease(ease, t));
        if (t < 1f) return false;
        done = true;
        onComplete?.Invoke();
        return true;
    }
}

public class LeanTween : MonoBehaviour
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static LeanTween runner;

    static LTDescr Add(GameObject target, float to, float time, Func<float> getFrom, Action<float> apply)
    {
        if (runner == null)
        {
            tweens.Clear();
            var go = new GameObject("~LeanTween");
            DontDestroyOnLoad(go);
            runner = go.AddComponent<LeanTween>();
        }
        var d = new LTDescr { target = target, to = to, time = time, getFrom = getFrom, apply = apply };
        tweens.Add(d);
        return d;
    }

    void Update()
    {
        float dt = Time.deltaTime;
        foreach (var d in tweens.ToArray())
            if (d.Step(dt)) tweens.Remove(d);
    }

    // Alpha of the graphics on the object and its children.
    public static LTDescr alpha(RectTransform rectTrans, float to, float time)
    {
        Graphic[] graphics = rectTrans.GetComponentsInChildren<Graphic>(true);
        return Add(rectTrans.gameObject, to, time,
            () => graphics.Length > 0 ? graphics[0].color.a : 1f,
            a => { foreach (var g in graphics) if (g != null) { var c = g.color; c.a = a; g.color = c; } });
    }
    public static LTDescr alphaCanvas(CanvasGroup canvasGroup, float to, float time)
    {
        return Add(canvasGroup.gameObject, to, time, () => canvasGroup.alpha, a => { if (canvasGroup != null) canvasGroup.alpha = a; });
    }
    public static LTDescr moveX(RectTransform rectTrans, float to, float time)
    {
        return Add(rectTrans.gameObject, to, time, () => rectTrans.anchoredPosition.x,
            x => { if (rectTrans != null) rectTrans.anchoredPosition = new Vector2(x, rectTrans.anchoredPosition.y); });
    }
    public static LTDescr moveY(RectTransform rectTrans, float to, float time)
    {
        return Add(rectTrans.gameObject, to, time, () => rectTrans.anchoredPosition.y,
            y => { if (rectTrans != null) rectTrans.anchoredPosition = new Vector2(rectTrans.anchoredPosition.x, y); });
    }

    public static void cancel(GameObject gameObject)
    {
        foreach (var d in tweens.ToArray())
            if (d.target == gameObject) { d.done = true; tweens.Remove(d); }
    }
}
