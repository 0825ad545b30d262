using System.Collections.Generic;

/// <summary>
/// Counts several actions at once: a step is done when every action reaches its count in
/// actSample; the achievement needs stepCount steps.
/// </summary>
public class ComplexAchive : Achieve
{
    public Dictionary<PlayerAction, int> neccessCounts;
    public Dictionary<PlayerAction, int> actSample;

    public ComplexAchive(int _id, AchieveTimeDelay _timeDelay, long _delayParam, Dictionary<PlayerAction, int> _neccessCountsSample, Dictionary<PlayerAction, int> _actSample, int _stepCount, AchieveReward _reward, bool _achieveEnd)
    {
        id = _id;
        timeDelay = _timeDelay;
        delayParam = _delayParam;
        neccessCounts = _neccessCountsSample;
        actSample = _actSample;
        necessCount = _stepCount;
        reward = _reward;
        achieveEnd = _achieveEnd;
    }
}
