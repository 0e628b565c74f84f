// Stand-in for iTween, the tween library for Unity: a small working replacement written from
// GameManager's calls. Each tween is a component on its target, run by the player loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Hashtable args;
    bool rotate;
    float elapsed;

    public static Hashtable Hash(params object[] pairs)
    {
        var hash = new Hashtable();
        for (int i = 0; i < pairs.Length; i += 2) hash[pairs[i]] = pairs[i + 1];
        return hash;
    }

    // Sends "onupdate" with the value from "from" to "to" each frame; the last value is "to".
    public static void ValueTo(GameObject target, Hashtable args) => Launch(target, args, false);

    // Turns the target by "y" degrees about its y axis, then sends "oncomplete".
    public static void RotateAdd(GameObject target, Hashtable args) => Launch(target, args, true);

    static void Launch(GameObject target, Hashtable args, bool rotate)
    {
        var tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.rotate = rotate;
    }

    float Get(string key) => Convert.ToSingle(args[key]);

    float Ease(float t) => (string)args["easeType"] == "easeInCubic" ? t * t * t : t;

    void Update()
    {
        float time = Get("time"), before = Ease(elapsed / time);
        elapsed = Math.Min(elapsed + Time.deltaTime, time);
        bool done = elapsed >= time;
        if (rotate)
        {
            transform.rotation = transform.rotation * Quaternion.AngleAxis(Get("y") * (Ease(elapsed / time) - before), Vector3.up);
        }
        else
        {
            gameObject.SendMessage((string)args["onupdate"], done ? Get("to") : Get("from") + (Get("to") - Get("from")) * Ease(elapsed / time));
        }
        if (done)
        {
            Destroy(this);
            if (args["oncomplete"] is string method) ((GameObject)args["oncompletetarget"]).SendMessage(method, args["oncompleteparams"]);
        }
    }
}
