/// <summary>
/// A daily quest's reward: how many balls, and of which type.
/// </summary>
public class DailyQuestReward
{
    public int rewardCount;
    public BallType rewardType;
}
