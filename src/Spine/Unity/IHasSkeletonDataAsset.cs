/*
 * Gives read-only access to a SkeletonDataAsset, the same property ISkeletonComponent also
 * declares.
 */
namespace Spine.Unity
{
	public interface IHasSkeletonDataAsset
	{
		SkeletonDataAsset SkeletonDataAsset { get; }
	}
}
