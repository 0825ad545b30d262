/// <summary>
/// Plain data on a game: ball count, current cat id and current ball.
/// </summary>
public class GameInfo
{
    public int ballsCount;
    public int currentCatId;
    public BallType currentBall;
}
