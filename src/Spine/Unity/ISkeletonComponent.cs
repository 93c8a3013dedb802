/*
 * Pairs read-only Skeleton and SkeletonDataAsset properties on a single component.
 */
namespace Spine.Unity
{
	public interface ISkeletonComponent
	{
		Skeleton Skeleton { get; }
		SkeletonDataAsset SkeletonDataAsset { get; }
	}
}
