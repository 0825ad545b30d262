/*
 * Keeps the first instance, destroying later copies, and logs each game state set on it as an
 * analytics event named by that state.
 */
using UnityEngine;

/// <summary>
/// Logs each change of the game's state through Analytics.
/// </summary>
public class GameAnalyticsManager : MonoBehaviour
{
    private static GameAnalyticsManager _instance;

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

    public static GameAnalyticsManager GetInstance()
    {
        return _instance;
    }

    /// <summary>
    /// Write-only: setting SHOP_VIEW logs "SHOP_VIEW", and nothing is kept to read back.
    /// </summary>
    public GameState State
    {
        set
        {
            Analytics.LogEvent(value.ToString());
        }
    }
}
