/*
 * Exposes a single untyped object through the read-only RendererObject property.
 */
namespace Spine
{
	public interface IHasRendererObject
	{
		object RendererObject { get; }
	}
}
