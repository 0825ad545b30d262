public class AchieveReward
{
    public BallType typeOfBall;
    public int ballsCount;
}
