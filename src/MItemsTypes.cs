/// <summary>
/// Special item kinds (stripes, package, bomb, ingredient), with NONE as the zero default.
/// </summary>
public enum MItemsTypes
{
	NONE = 0,
	VERTICAL_STRIPPED = 1,
	HORIZONTAL_STRIPPED = 2,
	PACKAGE = 3,
	BOMB = 4,
	INGREDIENT = 5
}
