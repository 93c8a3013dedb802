/*
 * Dresses the player's Spine skeleton when this object is clicked, which needs a collider on it.
 * Start finds the object tagged Player, takes its SkeletonRenderer and creates an empty skin.
 * OnMouseDown copies each configured attachment from skinSource into that skin under its target
 * slot and name, then applies the skin.
 */
using UnityEngine;
using Spine;
using Spine.Unity;
using UnityEngine.Serialization;

public class PickClothes : MonoBehaviour
{

    GameObject player;
    SkeletonRenderer skeletonRenderer;
    public Skin customSkin;

    public SkinPair[] skinItems;
    public SkeletonDataAsset skinSource;

    /// <summary>
    /// One copy rule: the attachment path in skinSource, and the slot and name it takes in the
    /// custom skin.
    /// </summary>
    [System.Serializable]
    public class SkinPair
    {
        [SpineAttachment(false, true, false, "", "skinSource", "", true, false)]
        [FormerlySerializedAs("sourceAttachment")]
        public string sourceAttachmentPath;
        public string targetSlot;
        public string targetAttachment;
    }

    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        skeletonRenderer = player.GetComponentInChildren<SkeletonRenderer>();
        customSkin = new Skin("CustomSkin");
    }

    void OnMouseDown()
    {
        var skeleton = skeletonRenderer.skeleton;
        foreach (SkinPair pair in skinItems)
        {
            var attachment = Spine.Unity.SpineAttachment.GetAttachment(pair.sourceAttachmentPath, skinSource);
            customSkin.AddAttachment(skeleton.FindSlotIndex(pair.targetSlot), pair.targetAttachment, attachment);
        }

        skeleton.SetSkin(customSkin);
        // Setting the same skin again attaches nothing new, so the slots take the skin's
        // attachments afresh.
        skeleton.SetSlotsToSetupPose();

    }

}
