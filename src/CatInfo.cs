/// <summary>
/// Plain data on one cat kind: id, name, catch stats, rarity, opening level and xp.
/// </summary>
public class CatInfo
{
    public int id;
    public string name;
    public int agility;
    public int catchTime;
    public float catchCircle;
    public Rarity rarity;
    public int levelOpen;
    public int xp;
}
