/// <summary>
/// A prize: its purchase type, its ball type and how many.
/// </summary>
public class PrizeInfo
{
    public PurchaseType itemType;
    public BallType ballType;
    public int quantity;
}
