/// <summary>
/// Two combination shapes, L and V, with LShape as the zero default.
/// </summary>
public enum CombineType
{
	LShape = 0,
	VShape = 1
}
