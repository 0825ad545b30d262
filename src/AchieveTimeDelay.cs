public enum AchieveTimeDelay
{
    BASE,
    INFINITY,
    TIME
}
