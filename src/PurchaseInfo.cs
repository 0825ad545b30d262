/// <summary>
/// A store item: what it costs (coins, real money or an action) and what it gives.
/// </summary>
public class PurchaseInfo
{
    public CostType costType;
    public PurchaseType type;
    public BallType currBallType = BallType.NONE;
    public int cost;
    public int reward;

    public PurchaseInfo GetInfo()
    {
        return this;
    }
}
