/*
 * Animates a found hidden object. Move starts the animation; Update then pulses the canvas copy
 * for 0.3 seconds and flies it in an arc from start to end, spinning half a turn. At the end the
 * object is hidden and scene is told to remove it.
 */
using UnityEngine;

public class HOObject : MonoBehaviour
{
    public HiddenObjectScene scene;
    public GameObject shadow;
    public GameObject canvasObj;
    public string canvasName;
    public Vector2 start;
    public Vector2 end;
    public Vector2 defaultScale;
    public float t;
    public float maxTime;
    public bool isActive;
    public string screenName;

    public void Move(Vector3 theStart, Vector3 theEnd, float theMaxTime, GameObject fx)
    {
        fx.transform.SetParent(gameObject.transform);
        fx.transform.position = gameObject.transform.position;
        fx.gameObject.SetActive(true);
        defaultScale = canvasObj.transform.localScale;

        start = theStart;
        end = theEnd;
        maxTime = theMaxTime;
        t = 0;
        canvasObj.transform.position = theStart;
        canvasObj.SetActive(true);
        isActive = true;
        if (shadow != null)
        {
            shadow.SetActive(false);
        }
    }

    public void Update()
    {
        if (isActive == false)
        {
            return;
        }
        float minForScale = 0.3f;
        if (t >= minForScale)
        {
            // time runs from 0 to 1 over the flight after the pulse, so maxTime must exceed 0.3.
            // The arc peaks midway at half the distance, capped at 200, and the spin reverses when
            // moving right.
            float time = (t - minForScale) / (maxTime - minForScale);
            Vector3 pos = (end - start) * time + start;
            float arcSize = Vector3.Distance(start, end) / 2;
            if (arcSize > 200) arcSize = 200;
            pos.y += Mathf.Sin(time * Mathf.PI) * arcSize;
            float rotdir = 1;
            if (end.x > start.x)
            {
                rotdir = -rotdir;
            }
            canvasObj.transform.eulerAngles = new Vector3(0, 0, time * 180.0f * rotdir);
            canvasObj.transform.position = pos;
        }
        else
        {
            // Pulse scale: at t = 0.15 the factor is 1 + 0.05 + 0.1 = 1.15, and it settles at 1.1
            // when t reaches 0.3.
            canvasObj.transform.localScale = defaultScale * ((t/ minForScale) * 0.1f + 1 + Mathf.Sin(t / minForScale * Mathf.PI) *0.1f);
        }
        t += Time.deltaTime;
        if (t >= maxTime)
        {
            canvasObj.SetActive(false);
            gameObject.SetActive(false);
            isActive = false;
            scene.RemoveHOObject(gameObject);
        }
    }
}
