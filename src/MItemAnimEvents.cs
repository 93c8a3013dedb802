/*
 * Forwards an animation event to the linked item's destroying-finished handler.
 */
using UnityEngine;

public class MItemAnimEvents : MonoBehaviour
{
    public MItem item;

    public void SetAnimationDestroyingFinished()
    {
        item.SetAnimationDestroyingFinished();
    }
}
