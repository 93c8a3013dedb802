/*
 * Gives read-only access to a SkeletonRenderer through a single property.
 */
namespace Spine.Unity
{
	public interface IHasSkeletonRenderer
	{
		SkeletonRenderer SkeletonRenderer { get; }
	}
}
