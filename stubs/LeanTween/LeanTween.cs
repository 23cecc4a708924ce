/*
 * Stand-in for the LeanTween tweening library (not served by any registry here). Tweens advance
 * each frame on the engine stand-in's clock, linearly, after their delay; a ping-pong tween runs
 * there and back the given number of times before it completes. A tween whose object is
 * destroyed stops.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tweens here always run linearly and LTDescr has no setEase, while LeanTween itself can shape a
/// tween with an easing curve through setEase.
/// </summary>
public class LTDescr
{
    public int id;
    internal GameObject target;
    internal float from, to, time, delay, elapsed;
    internal Action<float> apply;
    internal Action<float> onUpdate;
    internal Action onComplete;
    internal int pingPongs;
    internal bool paused;

    public LTDescr setOnUpdate(Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }
    public LTDescr setOnComplete(Action onComplete) { this.onComplete = onComplete; return this; }
    public LTDescr setDelay(float delay) { this.delay = delay; return this; }
    public LTDescr setLoopPingPong(int loops) { pingPongs = loops; return this; }

    /// Advances the tween by dt; true once it has finished.
    internal bool Advance(float dt)
    {
        if (target is not null && !target) return true;
        if (delay > 0) { delay -= dt; if (delay > 0) return false; dt = -delay; delay = 0; }
        elapsed += dt;
        float legs = pingPongs > 0 ? 2 * pingPongs : 1;
        float leg = time <= 0 ? legs : Math.Min(elapsed / time, legs);
        int n = (int)Math.Min(Math.Floor(leg), legs - 1);
        float t = leg - n;
        float v = from + (to - from) * (n % 2 == 0 ? t : 1 - t);
        apply?.Invoke(v);
        onUpdate?.Invoke(v);
        if (leg < legs) return false;
        onComplete?.Invoke();
        return true;
    }
}

public class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();
    static int nextId;

    static LeanTween()
    {
        Host.OnFrame += () =>
        {
            foreach (var d in tweens.ToArray())
                if (tweens.Contains(d) && !d.paused && d.Advance(Time.deltaTime)) tweens.Remove(d);
        };
        Host.ResetStatics += () => tweens.Clear();
    }

    static LTDescr Add(GameObject target, float from, float to, float time, Action<float> apply)
    {
        var d = new LTDescr { id = ++nextId, target = target, from = from, to = to, time = time, apply = apply };
        tweens.Add(d);
        return d;
    }

    public static LTDescr value(float from, float to, float time) => Add(null, from, to, time, null);

    public static LTDescr move(GameObject go, Vector3 to, float time)
    {
        var start = go.transform.position;
        return Add(go, 0, 1, time, t => go.transform.position = Vector3.Lerp(start, to, t));
    }

    public static LTDescr move(GameObject go, Transform to, float time)
    {
        var start = go.transform.position;
        return Add(go, 0, 1, time, t => go.transform.position = Vector3.Lerp(start, to.position, t));
    }

    public static LTDescr moveLocal(GameObject go, Vector3 to, float time)
    {
        var start = go.transform.localPosition;
        return Add(go, 0, 1, time, t => go.transform.localPosition = Vector3.Lerp(start, to, t));
    }

    public static LTDescr moveLocalX(GameObject go, float to, float time)
    {
        var p = go.transform.localPosition;
        return Add(go, p.x, to, time, v => go.transform.localPosition = new Vector3(v, go.transform.localPosition.y, go.transform.localPosition.z));
    }

    public static LTDescr moveLocalY(GameObject go, float to, float time)
    {
        var p = go.transform.localPosition;
        return Add(go, p.y, to, time, v => go.transform.localPosition = new Vector3(go.transform.localPosition.x, v, go.transform.localPosition.z));
    }

    public static LTDescr moveX(GameObject go, float to, float time)
    {
        var p = go.transform.position;
        return Add(go, p.x, to, time, v => go.transform.position = new Vector3(v, go.transform.position.y, go.transform.position.z));
    }

    public static LTDescr rotateZ(GameObject go, float to, float time)
    {
        var e = go.transform.localEulerAngles;
        return Add(go, e.z, to, time, v => go.transform.localEulerAngles = new Vector3(e.x, e.y, v));
    }

    public static void pause(int id) { foreach (var d in tweens) if (d.id == id) d.paused = true; }
    public static void resume(int id) { foreach (var d in tweens) if (d.id == id) d.paused = false; }
    public static void cancelAll() => tweens.Clear();
}
