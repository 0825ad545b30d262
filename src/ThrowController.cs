using UnityEngine;

public class ThrowController : MonoBehaviour
{
    private static ThrowController _instance;

    private void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
        }
        else if (_instance != this)
        {
            Destroy(gameObject);
        }
    }

    public static ThrowController GetInstance()
    {
        return _instance;
    }

    private AnimatedBall mBall;

    /// <summary>
    /// Makes that ball the one that is thrown, at rest and ready.
    /// </summary>
    public void SetBall(AnimatedBall ball)
    {
        mBall = ball;
        mBall.SetDefault();
    }
}
