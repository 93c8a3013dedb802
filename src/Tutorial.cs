/// <summary>
/// Steps of the first hidden-object rounds, stored in Player.tutorial: the magnifier (lupa) steps
/// of the first round, then the scrambled-name (bca) and later rounds.
/// </summary>
public static class Tutorial
{
    public const int none = 0;
    public const int lupa1 = 1;
    public const int lupa2 = 2;
    public const int lupa3 = 3;
    public const int lupa4 = 4;
    public const int bca1 = 5;
    public const int bca3 = 6;
    public const int bca4 = 7;
    public const int ready = 8;
    public const int ready_hint = 9;
    public const int ready_end = 10;
}
