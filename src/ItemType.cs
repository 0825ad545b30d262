/// <summary>
/// Wheel of fortune prizes; the value is the prize id, the key in FortunePrizes and PrizeImages.
/// </summary>
public enum ItemType
{
    NOTHING = 1,
    DECOY,
    DECOYMAX,
    WBOLL,
    WBOLLMAX,
    BBALL,
    BBALLMAX,
    COIN,
    CHESTONE,
    CHESTTWO
}
