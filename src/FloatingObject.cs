using UnityEngine;

/// <summary>
/// Bobs up and down around its position, or sideways when horizonal, one swing a second.
/// </summary>
public class FloatingObject : MonoBehaviour
{
    public bool horizonal;

    Vector3 defaultPosition;
    bool positionSet;
    float size = 0.2f;
    float t;

    void Start()
    {
        if (!positionSet)
        {
            defaultPosition = transform.position;
        }
    }

    public void SetDefaultPosition(Vector3 pos)
    {
        defaultPosition = pos;
        positionSet = true;
    }

    public void SetVMovementSize(float movementSize)
    {
        size = movementSize;
    }

    void Update()
    {
        t += Time.deltaTime;
        Vector3 dir = horizonal ? Vector3.right : Vector3.up;
        transform.position = defaultPosition + dir * Mathf.Sin(t * 2f * Mathf.PI) * size;
    }
}
