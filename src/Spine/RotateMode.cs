/*
 * Rotation modes Tangent, Chain and ChainScale, with Tangent as the zero default.
 */
namespace Spine
{
	public enum RotateMode
	{
		Tangent,
		Chain,
		ChainScale
	}
}
