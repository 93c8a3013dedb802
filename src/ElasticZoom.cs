using UnityEngine;

/// <summary>
/// Zoom gives a short pulse of scale, up to a fifth larger and back within a third of a second.
/// </summary>
public class ElasticZoom : MonoBehaviour
{
    const float duration = 0.3f;
    Vector3 defaultScale;
    float t = -1;

    public void Zoom()
    {
        if (t < 0)
        {
            defaultScale = transform.localScale;
        }
        t = 0;
    }

    void Update()
    {
        if (t < 0)
        {
            return;
        }
        t += Time.deltaTime;
        if (t >= duration)
        {
            t = -1;
            transform.localScale = defaultScale;
            return;
        }
        transform.localScale = defaultScale * (1f + 0.2f * Mathf.Sin(t / duration * Mathf.PI));
    }
}
