/// <summary>
/// A store item that gives balls; the constructor sets every PurchaseInfo field from its arguments,
/// currBallType included.
/// </summary>
public class BallPurchaseInfo : PurchaseInfo
{
    public BallPurchaseInfo(CostType costType, PurchaseType type, BallType ballType, int cost, int reward)
    {
        this.costType = costType;
        this.type = type;
        this.currBallType = ballType;
        this.cost = cost;
        this.reward = reward;
    }
}
