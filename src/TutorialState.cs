/// <summary>
/// Player.tutorial values the cards round checks: the pair-finding step and the step from which
/// the shop boosters are open.
/// </summary>
public static class TutorialState
{
    public const int card_looking_for_pair = 3;
    public const int cards_shop = 5;
}
