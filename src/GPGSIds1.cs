/// <summary>
/// Holds one researcher achievement ID whose value differs from the achievement_researcher constant
/// in GPGSIds.
/// </summary>
public static class GPGSIds1
{
	public const string achievement_researcher = "YOUR_ACHIEVEMENT_ID_RESEARCHER_ALT";
}
