using UnityEngine;

/// <summary>
/// A match-3 piece; MItemAnimEvents reports the end of its destroying animation here.
/// </summary>
public class MItem : MonoBehaviour
{
    public bool animationDestroyingFinished;

    public void SetAnimationDestroyingFinished()
    {
        animationDestroyingFinished = true;
    }
}
