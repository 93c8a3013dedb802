/*
 * Makes a sprite's opacity drift at random: each cycle fades from the current alpha to a random
 * target between 0.1 and maxOpacity over a random duration.
 */
using UnityEngine;

public class RandomFader : MonoBehaviour {
    private SpriteRenderer sr;
    private float t = 0;
    private float maxt = 0;
    private float startOpacity = 0;
    private float targetOpacity = 0;
    public float speed = 0.3f;
    public float maxOpacity =0.9f;
    void Start () {
        sr = GetComponent<SpriteRenderer>();
        // The first cycle has equal start and target, so the sprite holds at maxOpacity for a
        // while.
        t = Random.Range(0.5f, 2f);
        maxt = t;
        targetOpacity = 1;
        startOpacity = 1;
        if (sr != null)
        {
            startOpacity = maxOpacity;
            targetOpacity = maxOpacity;
            Color col = sr.color;
            col.a = maxOpacity;
            sr.color = col;
        }
    }
	
	void Update () {
        // Without a SpriteRenderer the component does nothing.
        if (sr == null) return;
        if (t > 0)
        {
            Color col = sr.color;
            // Linear blend: at t = maxt the alpha is startOpacity, and as t reaches 0 it becomes
            // targetOpacity.
            col.a = (targetOpacity - startOpacity) * (1f-t/maxt) + startOpacity;
            sr.color = col;
            // t falls by speed per second, so a cycle of 1 lasts about 3.3 s at speed 0.3.
            t -= Time.deltaTime * speed;
            if (t <= 0)
            {
                t = Random.Range(0.5f, 2f);
                maxt = t;
                targetOpacity = Random.Range(0.1f, maxOpacity);
                // Starting from the current alpha avoids a jump between cycles.
                startOpacity = col.a;
            }
        }
	}
}
