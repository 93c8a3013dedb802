/// <summary>
/// Limit kind, either moves or time, with MOVES as the zero default.
/// </summary>
public enum LIMIT
{
	MOVES = 0,
	TIME = 1,
}
