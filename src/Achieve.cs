/// <summary>
/// An achievement: how far the player has come (currCount) towards the count it needs.
/// </summary>
public class Achieve
{
    public int id;
    public AchieveTimeDelay timeDelay;
    // Seconds between repeats for AchieveTimeDelay.TIME.
    public long delayParam;
    public AchieveReward reward;
    public bool achieveEnd;
    public int currCount;
    public int necessCount;

    /// <summary>
    /// The share of the needed count reached, from 0 to 1.
    /// </summary>
    public float GetProgress()
    {
        if (necessCount <= 0)
            return 1f;
        return System.Math.Min(1f, (float)currCount / necessCount);
    }
}
