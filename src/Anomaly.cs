/// <summary>
/// QuestSettings.anomaly values: one item at a time beside the harpy, or the location mirrored.
/// </summary>
public static class Anomaly
{
    public const int hint_first = 2;
    public const int reverse_location = 3;
}
