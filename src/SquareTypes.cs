/// <summary>
/// Square kinds ranging from NONE and EMPTY through several block types to THRIVING.
/// </summary>
public enum SquareTypes
{
	NONE = 0,
	EMPTY = 1,
	BLOCK = 2,
	WIREBLOCK = 3,
	SOLIDBLOCK = 4,
	DOUBLEBLOCK = 5,
	UNDESTROYABLE = 6,
	THRIVING = 7
}
