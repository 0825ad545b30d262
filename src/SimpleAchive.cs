/// <summary>
/// Counts one player action up to the needed count.
/// </summary>
public class SimpleAchive : Achieve
{
    public PlayerAction act;

    public SimpleAchive(int _id, AchieveTimeDelay _timeDelay, long _delayParam, PlayerAction _act, int _necessCount, AchieveReward _reward, bool _achieveEnd)
    {
        id = _id;
        timeDelay = _timeDelay;
        delayParam = _delayParam;
        act = _act;
        necessCount = _necessCount;
        reward = _reward;
        achieveEnd = _achieveEnd;
    }
}
