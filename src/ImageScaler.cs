using UnityEngine;

public class ImageScaler : MonoBehaviour
{
    float t;
    public float speed = 2;
    public float scale = 0.1f;
    // Start is called before the first frame update
    void Start()
    {
        t = 0;
    }

    // Update is called once per frame
    void Update()
    {
        t += Time.deltaTime;
        // Scale oscillates between 1 - scale and 1 + scale, for example 0.9 to 1.1 with the
        // defaults.
        float s = Mathf.Sin(-t * speed) * scale + 1;
        transform.localScale = new Vector3(s, s, s);
    }
}
