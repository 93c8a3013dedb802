/*
 * Callback type that receives an ISkeletonAnimation, the type its update events use.
 */
namespace Spine.Unity
{
	public delegate void UpdateBonesDelegate (ISkeletonAnimation animated);
}
