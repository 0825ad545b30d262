/// <summary>
/// A daily quest kind: its id, the action it counts, how many are needed, and its reward.
/// </summary>
public class DailyQuestInfo
{
    public int id;
    public PlayerAction act;
    public int necessCount;
    public DailyQuestReward reward;
}
