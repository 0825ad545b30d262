/// <summary>
/// How a store item is paid for: coins, real money or an action.
/// </summary>
public enum CostType
{
    COINS,
    MONEY,
    ACTION
}
