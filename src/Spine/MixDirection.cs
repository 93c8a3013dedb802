/*
 * Two mix directions, In and Out, with In as the zero default.
 */
namespace Spine
{
	public enum MixDirection
	{
		In,
		Out
	}
}
