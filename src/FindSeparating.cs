/// <summary>
/// Separation choices NONE, HORIZONTAL or VERTICAL, with NONE as the zero default.
/// </summary>
public enum FindSeparating
{
	NONE = 0,
	HORIZONTAL = 1,
	VERTICAL = 2
}
