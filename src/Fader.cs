using UnityEngine;

/// <summary>
/// Fades its CanvasGroup or SpriteRenderer in (fadeIn) or out, one unit of alpha a second, after
/// delay seconds; with destroy the object goes once it has faded out. The first one made, the
/// full-screen fader, is Fader.fader.
/// </summary>
public class Fader : MonoBehaviour
{
    public static Fader fader;
    public CanvasGroup cs;
    public bool fadeIn;
    public bool destroy;
    public float delay;

    SpriteRenderer sprite;
    float wait;

    void Awake()
    {
        if (fader == null)
        {
            fader = this;
        }
        cs = GetComponent<CanvasGroup>();
        sprite = GetComponent<SpriteRenderer>();
    }

    void Start()
    {
        wait = delay;
    }

    /// <summary>
    /// Starts the fade again from the other end, after the whole delay.
    /// </summary>
    public void Restart()
    {
        wait = delay;
        SetAlpha(fadeIn ? 0f : 1f);
    }

    float GetAlpha()
    {
        if (cs != null)
        {
            return cs.alpha;
        }
        return sprite != null ? sprite.color.a : 1f;
    }

    void SetAlpha(float alpha)
    {
        if (cs != null)
        {
            cs.alpha = alpha;
        }
        if (sprite != null)
        {
            Color c = sprite.color;
            c.a = alpha;
            sprite.color = c;
        }
    }

    void Update()
    {
        if (wait > 0)
        {
            wait -= Time.deltaTime;
            return;
        }
        float alpha = GetAlpha() + (fadeIn ? Time.deltaTime : -Time.deltaTime);
        SetAlpha(Mathf.Clamp01(alpha));
        if (alpha <= 0 && destroy)
        {
            Destroy(gameObject);
        }
    }
}
