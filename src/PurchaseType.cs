/// <summary>
/// What a store item gives: balls, coins, an action, lures or tickets.
/// </summary>
public enum PurchaseType
{
    BALL,
    COINS,
    ACTION,
    LURE,
    TICKET
}
