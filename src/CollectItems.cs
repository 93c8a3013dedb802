/// <summary>
/// Collectible item kinds, with None as the zero default and Item1 through Item6.
/// </summary>
public enum CollectItems
{
	None = 0,
	Item1 = 1,
	Item2 = 2,
	Item3 = 3,
	Item4 = 4,
	Item5 = 5,
	Item6 = 6,
}
