/// <summary>
/// Ingredient kinds, with None as the zero default and two ingredients.
/// </summary>
public enum Ingredients
{
	None = 0,
	Ingredient1 = 1,
	Ingredient2 = 2,
}
