/*
 * Shows a hint for a hidden object. Show makes a highlighted, non-clickable clone of the target
 * drawn above other sprites, and launches this particle comet from the lower right of the screen
 * toward it. Update moves the comet for 2 seconds, then circles the target while fading the
 * particles over 3 seconds, and destroys both after 5. currentHint points to the live hint
 * meanwhile.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hint : MonoBehaviour
{
    public static Hint currentHint;
    public Material hintMaterial;

    private Vector3 start;
    private Vector3 end;
    private float maxTime = 2;
    private GameObject target;
    private float t;
    private float size;
    private float maxDist;

    private GameObject highlight;
    private ParticleSystem ps;

    void Start()
    {
        ps = GetComponent<ParticleSystem>();
    }
    public void Show(GameObject theTarget)
    {
        target = theTarget;
        highlight = Instantiate(target);
        highlight.transform.SetParent(target.transform.parent);
        highlight.transform.localScale = target.transform.localScale;
        highlight.transform.position = target.transform.position;
        highlight.GetComponent<SpriteRenderer>().sortingOrder = 800;
        highlight.GetComponent<BoxCollider2D>().enabled = false;
        highlight.GetComponent<SpriteRenderer>().material = hintMaterial;

        start = Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.pixelWidth * 0.75f, Camera.main.pixelHeight * 0.1f));
        start.z = 0;
        size = target.GetComponent<SpriteRenderer>().bounds.size.magnitude / 1.5f;
        end = target.transform.position;
        maxDist = Vector3.Distance(start, end);
        // Guards the bias division in Update when the start point lies on the target.
        if (maxDist <= 0) maxDist = 0.1f;

        t = 0;
        gameObject.SetActive(true);
        currentHint = this;
    }

    private void Update()
    {
        if(highlight == null)
        {
            return;
        }

        // Once the target's HOObject starts its fly-away (isActive), t jumps to maxTime + 5, so
        // the hint is destroyed on this frame.
        if (t < (maxTime + 5) && target.GetComponent<HOObject>().isActive)
        {
            t = maxTime + 5;
        }

        t += Time.deltaTime;

        // travelTime is held at maxTime (2 s) once the comet arrives, while t keeps
        // running to drive the orbit and the fade.
        float travelTime = t;
        if (travelTime > maxTime)
        {
            travelTime = maxTime;
            float fading = t - maxTime;
            if (fading > 3) fading = 3;
            fading = (3 - fading) / 3;

            var main = ps.main;
            Color c = ps.main.startColor.color;
            // During the lupa4 tutorial the particles stay opaque, and the hint is kept until the
            // target starts moving.
            if (Player.player.tutorial == Tutorial.lupa4)
            {
                fading = 1;
            }
            c.a = fading;
            main.startColor = c;

            if (t - maxTime > 5)
            {
                if(Player.player.tutorial != Tutorial.lupa4 || target.GetComponent<HOObject>().isActive)
                {
                    currentHint = null;
                    Destroy(gameObject);
                    Destroy(highlight);
                }
            }
        }

        // bias is 1 at launch and 0 on arrival, blending the straight-line comet into a circle of
        // radius size around the target at 4 radians per second.
        Vector3 comet = (end - start) * (travelTime / maxTime) + start;
        Vector3 firefly = new Vector3(Mathf.Sin(t * 4) * size, Mathf.Cos(t * 4) * size) + end;

        float bias = Vector3.Distance(comet, end);
        bias /= maxDist;

        transform.position = comet * bias + firefly * (1 - bias);
    }
}
