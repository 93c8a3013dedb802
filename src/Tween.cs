/*
 * Eases a Vector3 from a start value to an end value over a duration with a quadratic ease-out,
 * passes each frame's value to a callback, and invokes a finish callback once.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Tween : MonoBehaviour
{
    private Vector3 from;
    private Vector3 to;
    private float duration;
    private Action<Vector3> update;
    private Action finish;
    private float elapsedtime;
    private bool working;
    /// <summary>
    /// Reuses any Tween already on obj, so a new call replaces a running tween and its callbacks;
    /// the return value is always Vector3.zero.
    /// </summary>
    public static Vector3 ValueTo(GameObject obj, Vector3 from, Vector3 to, float duration, Action<Vector3> update = null, Action finish = null)
    {
        var tween = obj.GetComponent<Tween>();
        if (!tween) tween = obj.AddComponent<Tween>();
        tween.elapsedtime = 0;
        tween.working = true;
        tween.enabled = true;
        tween.from = from;
        tween.to = to;
        tween.duration = duration;
        tween.update = update;
        tween.finish = finish;
        return Vector3.zero;
    }

    private static Vector3 QuadOut(Vector3 start, Vector3 end, float duration, float elapsedTime)
    {
        if (elapsedTime >= duration)
        {
            return end;
        }
        // At half the duration, 0.5 × (0.5 − 2) × −1 = 0.75, so the value is three quarters of the
        // way from start to end.
        return elapsedTime / duration * (elapsedTime / duration - 2f) * -(end - start) + start;
    }

    void Update()
    {
        if (working)
        {
            elapsedtime += Time.deltaTime;
            var result = QuadOut(from, to, duration, elapsedtime);
            if (update != null) update(result);
            if (elapsedtime >= duration)
            {
                working = false;
                enabled = false;
                if (finish != null) finish();
            }
        }
    }
}
