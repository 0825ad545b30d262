/// <summary>
/// Plain data: counts of cats, balls and coins.
/// </summary>
public class MapItemInfo
{
    public int cats;
    public int balls;
    public int coins;
}
