using UnityEngine;


/// <summary>
/// Spins the object around its Y axis at a fixed 100 degrees per second, starting from its initial
/// orientation.
/// </summary>
public class Rotate : MonoBehaviour
{
    /// <summary>
    /// Keeping our own angle avoids reading eulerAngles back each frame, because Unity may return
    /// an equivalent but different triple.
    /// </summary>
    Vector3 angle;
    // Start is called before the first frame update
    void Start()
    {
        angle = transform.eulerAngles;
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime keeps the speed frame-rate independent; at 60 fps this is about
        // 1.67 degrees per frame.
        angle.y += Time.deltaTime * 100f;
        transform.eulerAngles = angle;
    }
}
