/// <summary>
/// The states a ball can be in: READY, FLY and LAY.
/// </summary>
public enum BallState
{
    READY,
    FLY,
    LAY
}
