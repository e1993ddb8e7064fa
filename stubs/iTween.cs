// A small working replacement for the iTween tween library, not its code: written from the calls in the
// game's scripts. MoveTo, RotateTo, RotateBy and ScaleTo with x/y/z, time or speed, islocal, easetype,
// looptype and onComplete; Pause and Resume. A tween is a component on its target, run by the frame loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        easeInOutBounce,
        easeInOutBack
    }

    public enum LoopType
    {
        loop,
        pingPong
    }

    private string kind;
    private bool local;
    private Vector3 from;
    private Vector3 to;
    private float duration;
    private float elapsed;
    private EaseType easeType;
    private LoopType? loopType;
    private string onComplete;
    private GameObject onCompleteTarget;
    private bool running;
    private bool paused;

    /// <summary>Key, value pairs; keys are read in lower case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[((string)args[i]).ToLowerInvariant()] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, nameof(MoveTo), args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, nameof(RotateTo), args);
    /// <summary>Turns by the given degrees from where the object stands.</summary>
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, nameof(RotateBy), args);
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, nameof(ScaleTo), args);

    /// <summary>Stops every tween on the object where it stands.</summary>
    public static void Pause(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) tween.paused = true;
    }

    public static void Resume(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) tween.paused = false;
    }

    /// <summary>
    /// Only the given axes change. The time is "time", else distance / "speed", else 1 s. A new tween of
    /// the same kind replaces the one running on the object.
    /// </summary>
    private static void Launch(GameObject target, string kind, Hashtable args)
    {
        var tween = Array.Find(target.GetComponents<iTween>(), running => running.kind == kind) ?? target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = args["islocal"] is true;
        tween.from = tween.current;
        float Axis(string axis, float current) => !args.ContainsKey(axis) ? current : (kind == nameof(RotateBy) ? current : 0) + Convert.ToSingle(args[axis]);
        tween.to = new Vector3(Axis("x", tween.from.x), Axis("y", tween.from.y), Axis("z", tween.from.z));
        tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"])
            : args.ContainsKey("speed") ? (tween.to - tween.from).magnitude / Convert.ToSingle(args["speed"]) : 1f;
        tween.easeType = args["easetype"] as EaseType? ?? EaseType.linear;
        tween.loopType = args["looptype"] as LoopType?;
        tween.onComplete = args["oncomplete"] as string;
        tween.onCompleteTarget = args["oncompletetarget"] as GameObject ?? target;
        tween.elapsed = 0;
        tween.running = true;
        tween.paused = false;
    }

    private Vector3 current
    {
        get => kind == nameof(MoveTo) ? (local ? transform.localPosition : transform.position)
            : kind == nameof(ScaleTo) ? transform.localScale : transform.localEulerAngles;
        set
        {
            if (kind == nameof(ScaleTo)) transform.localScale = value;
            else if (kind != nameof(MoveTo)) transform.localEulerAngles = value;
            else if (local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    /// <summary>A loop starts again from the start, a ping-pong goes back and forth; neither arrives.</summary>
    private void Update()
    {
        if (!running || paused) return;
        elapsed += Time.deltaTime;
        float progress = duration > 0 ? elapsed / duration : 1f;
        if (loopType == LoopType.loop) progress %= 1f;
        else if (loopType == LoopType.pingPong) progress = 1f - Math.Abs(progress % 2f - 1f);
        else if (progress >= 1f)
        {
            current = to;
            running = false;
            if (onComplete != null) onCompleteTarget.SendMessage(onComplete);
            return;
        }
        current = from + (to - from) * Ease(easeType, progress);
    }

    /// <summary>The curves run from 0 at the start to 1 at the end time.</summary>
    private static float Ease(EaseType easeType, float t)
    {
        switch (easeType)
        {
            case EaseType.easeInOutBounce:
                return t < 0.5f ? (1f - BounceOut(1f - 2f * t)) / 2f : (1f + BounceOut(2f * t - 1f)) / 2f;
            case EaseType.easeInOutBack:
                const float overshoot = 1.70158f * 1.525f;
                float u = 2f * t;
                if (u < 1f) return u * u * ((overshoot + 1f) * u - overshoot) / 2f;
                u -= 2f;
                return (u * u * ((overshoot + 1f) * u + overshoot) + 2f) / 2f;
            default:
                return t;
        }
    }

    private static float BounceOut(float t)
    {
        const float strength = 7.5625f;
        if (t < 1f / 2.75f) return strength * t * t;
        if (t < 2f / 2.75f) return strength * (t -= 1.5f / 2.75f) * t + 0.75f;
        if (t < 2.5f / 2.75f) return strength * (t -= 2.25f / 2.75f) * t + 0.9375f;
        return strength * (t -= 2.625f / 2.75f) * t + 0.984375f;
    }
}
