// Stand-in for iTween (tweening asset): position/scale/rotation tweens on the engine clock, oncomplete sent by SendMessage.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutQuad, easeOutQuart, easeOutExpo, easeOutBack }

    string kind;
    Hashtable args;
    Vector3[] points;
    bool isLocal, ignoreTimeScale, running, finished;
    float time, delay, elapsed;
    EaseType ease;

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "MoveTo");
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "ScaleTo");
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "RotateTo");
    /// <summary>
    /// PunchScale and ShakeRotation only wait out their delay and time, then send oncomplete:
    /// Update moves no transform for them, while the real iTween punches the scale and shakes the
    /// rotation.
    /// </summary>
    public static void PunchScale(GameObject target, Hashtable args) => Launch(target, args, "PunchScale");
    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, args, "ShakeRotation");

    public static void Stop(GameObject target, string type)
    {
        foreach (var t in target.GetComponents<iTween>())
            if (t.kind.StartsWith(type, StringComparison.OrdinalIgnoreCase) && !t.finished) { t.finished = true; Destroy(t); }
    }

    static void Launch(GameObject target, Hashtable raw, string kind)
    {
        var a = new Hashtable();
        foreach (DictionaryEntry e in raw) a[e.Key.ToString().ToLowerInvariant()] = e.Value;
        Stop(target, kind);
        var t = target.AddComponent<iTween>();
        t.kind = kind;
        t.args = a;
        t.time = F(a, "time", 1f);
        t.delay = F(a, "delay", 0f);
        t.isLocal = a["islocal"] is bool l && l;
        t.ignoreTimeScale = a["ignoretimescale"] is bool i && i;
        t.ease = a["easetype"] is EaseType et ? et : a["easetype"] == null ? EaseType.easeOutExpo
            : Enum.TryParse(a["easetype"].ToString(), out EaseType parsed) ? parsed : EaseType.linear;
    }

    static float F(Hashtable a, string key, float fallback) => a[key] == null ? fallback : Convert.ToSingle(a[key]);

    Vector3 Current
    {
        get => kind == "MoveTo" ? (isLocal ? transform.localPosition : transform.position)
            : kind == "ScaleTo" ? transform.localScale : kind == "RotateTo" ? (isLocal ? transform.localEulerAngles : transform.eulerAngles) : Vector3.zero;
        set
        {
            if (kind == "MoveTo") { if (isLocal) transform.localPosition = value; else transform.position = value; }
            else if (kind == "ScaleTo") transform.localScale = value;
            else if (kind == "RotateTo") { if (isLocal) transform.localEulerAngles = value; else transform.eulerAngles = value; }
        }
    }

    // Start values are taken when the delay has run out, as iTween does.
    void Begin()
    {
        Vector3 from = Current;
        if (args["path"] is IEnumerable path && !(path is string))
            points = new[] { from }.Concat(path.Cast<object>().Select(p => p is Transform pt ? pt.position : (Vector3)p)).ToArray();
        else
        {
            string key = kind == "MoveTo" ? "position" : kind == "ScaleTo" ? "scale" : "rotation";
            Vector3 to = args[key] is Transform tt ? (kind == "ScaleTo" ? tt.localScale : kind == "MoveTo" ? tt.position : tt.eulerAngles)
                : args[key] is Vector3 v ? v : from;
            to = new Vector3(F(args, "x", to.x), F(args, "y", to.y), F(args, "z", to.z));
            if (kind == "RotateTo") for (int i = 0; i < 3; i++) to[i] = from[i] + ((to[i] - from[i]) % 360f + 540f) % 360f - 180f;
            points = kind == "MoveTo" || kind == "ScaleTo" || kind == "RotateTo" ? new[] { from, to } : new[] { from, from };
        }
        float length = 0f;
        for (int i = 1; i < points.Length; i++) length += Vector3.Distance(points[i - 1], points[i]);
        if (args["speed"] != null) time = length / F(args, "speed", 1f);
    }

    void Update()
    {
        if (finished) return;
        if (args == null) { finished = true; Destroy(this); return; }
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (delay > 0f && (delay -= dt) > 0f) return;
        if (!running) { running = true; Begin(); }
        elapsed += dt;
        float p = time <= 0f ? 1f : Mathf.Clamp01(elapsed / time);
        if (kind == "MoveTo" || kind == "ScaleTo" || kind == "RotateTo") Current = Along(Ease(p));
        if (p < 1f) return;
        finished = true;
        Destroy(this);
        var target = args["oncompletetarget"] as GameObject;
        // Only oncomplete is called back; the real iTween also handles onstart, onupdate and
        // looptype, which this stub ignores.
        if (args["oncomplete"] is string method) Engine.Send(target ? target : gameObject, method, args["oncompleteparams"], false);
    }

    Vector3 Along(float e)
    {
        if (points.Length == 2 || e <= 0f) return Vector3.LerpUnclamped(points[0], points[points.Length - 1], points.Length == 2 ? e : 0f);
        float total = 0f;
        for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
        float want = Mathf.Clamp01(e) * total;
        for (int i = 1; i < points.Length; i++)
        {
            float seg = Vector3.Distance(points[i - 1], points[i]);
            if (want <= seg && seg > 0f) return Vector3.Lerp(points[i - 1], points[i], want / seg);
            want -= seg;
        }
        return points[points.Length - 1];
    }

    float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.easeOutQuad: return 1f - (1f - t) * (1f - t);
            case EaseType.easeOutQuart: return 1f - Mathf.Pow(1f - t, 4f);
            case EaseType.easeOutExpo: return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            case EaseType.easeOutBack: { float u = t - 1f; return u * u * (2.70158f * u + 1.70158f) + 1f; }
            default: return t;
        }
    }
}
