/*
 * Position is given as Fixed or Percent, and Fixed is the zero default.
 */
namespace Spine
{
	public enum PositionMode
	{
		Fixed,
		Percent
	}
}
