// Stand-in for the iTween tweening script (outside code that can't be had here): a small working
// replacement with only what the scripts call. Every ease type runs as linear. A tween is a
// component on its target, so its caller's StopAllCoroutines does not stop it; a new tween of the
// same kind on an object ends the one it had; at its end the exact end value is set, then the
// onComplete message is sent to oncompletetarget (the target where none is given).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInOutBounce, easeInBounce, spring }

    string kind;
    Hashtable args;
    float elapsed;
    bool paused, begun;
    Vector3 from, to;

    /// <summary>Keys in any case; numbers as int or float.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

    public static void Pause(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.paused = true;
    }

    public static void Resume(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            tween.paused = false;
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween old in target.GetComponents<iTween>())
            if (old.kind == kind)
                old.End();
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    float Number(string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

    bool IsLocal => args["islocal"] is bool local && local;

    Vector3 Value
    {
        get => kind == "scale" ? transform.localScale : kind == "rotate" ? transform.localEulerAngles : IsLocal ? transform.localPosition : transform.position;
        set
        {
            if (kind == "scale")
                transform.localScale = value;
            else if (kind == "rotate")
                transform.localEulerAngles = value;
            else if (IsLocal)
                transform.localPosition = value;
            else
                transform.position = value;
        }
    }

    void End()
    {
        enabled = false;
        gameObject.components.Remove(this);
    }

    void Update()
    {
        if (paused)
            return;
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0), time = Number("time", 1);
        if (elapsed < delay)
            return;
        if (!begun)
        {
            begun = true;
            from = Value;
            to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
        }
        float done = time <= 0 ? 1 : Math.Min(1, (elapsed - delay) / time);
        Value = done < 1 ? from + (to - from) * done : to;
        if (done < 1)
            return;
        End();
        if (args["oncomplete"] is string method && method != string.Empty)
            ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(method);
    }
}
