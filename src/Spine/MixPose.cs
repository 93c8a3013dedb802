/*
 * Three mix poses, Setup, Current and CurrentLayered, with Setup as the default.
 */
namespace Spine
{
	public enum MixPose
	{
		Setup,
		Current,
		CurrentLayered
	}
}
