/// <summary>
/// Goal kinds: score, collect, ingredient or blocks, with SCORE as the zero default.
/// </summary>
public enum Target
{
	SCORE = 0,
	COLLECT = 1,
	INGREDIENT = 2,
	BLOCKS = 3
}
