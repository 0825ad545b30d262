public class PlayerInfo
{
    public int level;
    public int currentXp;
    public int nextLevelXp;
    // Encoded with Base64Xor.
    public string money;
}
