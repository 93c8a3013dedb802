/// <summary>
/// Flip direction, which defaults to RightToLeft because its value is zero.
/// </summary>
public enum FlipMode
{
	RightToLeft = 0,
	LeftToRight = 1
}
