/// <summary>
/// Plain data on a ball: its BallType, its catchRadius and its isEscapeAble flag.
/// </summary>
public class BallInfo
{
    public BallType ballType;
    public float catchRadius;
    public bool isEscapeAble;
}
