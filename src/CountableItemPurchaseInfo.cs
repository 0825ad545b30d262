/// <summary>
/// A store item that gives a count; its currBallType keeps the default NONE.
/// </summary>
public class CountableItemPurchaseInfo : PurchaseInfo
{
    public CountableItemPurchaseInfo(CostType costType, PurchaseType type, int cost, int reward)
    {
        this.costType = costType;
        this.type = type;
        this.cost = cost;
        this.reward = reward;
    }
}
