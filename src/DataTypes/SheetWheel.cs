namespace DataTypes
{
	/// <summary>
	/// Prize wheel entries; none are known.
	/// </summary>
	public class SheetWheel
	{
		Wheel[] _rows = new Wheel[0];

		public void Init() {
			_rows = new Wheel[] {
			};
		}
	}
}
