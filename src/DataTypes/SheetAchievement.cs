namespace DataTypes
{
	/// <summary>
	/// Achievements are reported to no service in this build, so the table holds nothing.
	/// </summary>
	public class SheetAchievement
	{
		public void Init() {
		}
	}
}
