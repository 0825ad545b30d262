/// <summary>
/// Cat rarities, from COMMON to LEGENDARY, as used by CatInfo.
/// </summary>
public enum Rarity
{
    COMMON,
    RARE,
    EPIC,
    LEGENDARY
}
