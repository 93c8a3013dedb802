/// <summary>
/// Player.mode values chosen in the Difficulty window; 0 means none chosen yet.
/// </summary>
public static class QuestMode
{
    public const int relaxed = 1;
    public const int time_limited = 2;
}
