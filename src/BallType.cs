/// <summary>
/// Ball kinds; NONE, the last, is PurchaseInfo's default for items that give no ball.
/// </summary>
public enum BallType
{
    WOOL,
    SILVER,
    GOLD,
    NONE
}
