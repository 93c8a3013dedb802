/*
 * Texture wrap modes, where MirroredRepeat comes first and so is the default.
 */
namespace Spine
{
	public enum TextureWrap
	{
		MirroredRepeat,
		ClampToEdge,
		Repeat
	}
}
