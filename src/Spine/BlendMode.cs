/*
 * Four blend modes, Normal, Additive, Multiply and Screen, with Normal as the default.
 */
namespace Spine
{
	public enum BlendMode
	{
		Normal,
		Additive,
		Multiply,
		Screen
	}
}
