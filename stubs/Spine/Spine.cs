// Stand-in for the Spine runtime (not Spine's code): the skeleton, skin and attachment types that
// src/Spine and PickClothes use, keeping attachments by slot and name.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Attachment
    {
        public string Name { get; }
        public Attachment(string name) { Name = name; }
    }

    public class Skin
    {
        readonly Dictionary<(int, string), Attachment> attachments = new Dictionary<(int, string), Attachment>();
        public string Name { get; }
        public Skin(string name) { Name = name; }
        public void AddAttachment(int slotIndex, string name, Attachment attachment) => attachments[(slotIndex, name)] = attachment;
        public Attachment GetAttachment(int slotIndex, string name) => attachments.TryGetValue((slotIndex, name), out var a) ? a : null;
    }

    public class Skeleton
    {
        public List<string> Slots { get; } = new List<string>();
        Skin skin;
        public int FindSlotIndex(string slotName) => Slots.IndexOf(slotName);
        public void SetSkin(Skin newSkin) { skin = newSkin; }
        /// <summary>Nothing is drawn here, so the slots keep no attachments to refresh from the skin.</summary>
        public void SetSlotsToSetupPose() { }
    }

    public class AnimationState { }

    public class AtlasPage { }
}

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        public Skeleton skeleton = new Skeleton();
        public Skin defaultSkin = new Skin("default");
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public Skeleton skeleton = new Skeleton();
    }

    public class MeshGenerator { }

    /// <summary>Marks a string field as a "slot/attachment" path into a skeleton's default skin.</summary>
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SpineAttachment : PropertyAttribute
    {
        public SpineAttachment(bool currentSkinOnly = true, bool returnAttachmentPath = false, bool placeholdersOnly = false,
            string slotField = "", string dataField = "", string skinField = "", bool includeNone = true, bool fallbackToTextField = false) { }

        public static Attachment GetAttachment(string attachmentPath, SkeletonDataAsset skeletonDataAsset)
        {
            var parts = attachmentPath.Split('/');
            if (parts.Length < 2 || skeletonDataAsset == null) return null;
            int slot = skeletonDataAsset.skeleton.FindSlotIndex(parts[0]);
            return skeletonDataAsset.defaultSkin.GetAttachment(slot, parts[parts.Length - 1]);
        }
    }
}
