/*
 * Exposes a read-only ISkeletonComponent for objects that hold one.
 */
namespace Spine.Unity
{
	public interface IHasSkeletonComponent
	{
		ISkeletonComponent SkeletonComponent { get; }
	}
}
