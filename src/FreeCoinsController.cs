/*
 * Start schedules Tick every second after a one-second delay; while freeMoneyTick is positive each
 * Tick lowers it by one, saves and refreshes the UI, and StartTimer puts it back to the full
 * cooldown. StartTimer, Tick and the State setter all end in UpdateUI, which draws nothing unless
 * the state is PLAYER_MENU, so setting the state draws the button at once.
 */
using UnityEngine;

/// <summary>
/// The cooldown between two free-coins videos, counted down each second in
/// StaticData.playerData.freeMoneyTick, which is saved. While the state is PLAYER_MENU the store's
/// free-coins button shows it.
/// </summary>
public class FreeCoinsController : MonoBehaviour
{
    // Seconds between two free-coins videos
    private const int cooldownTime = 300;

    private static FreeCoinsController _instance;

    /// <summary>
    /// Starts as LOADING, so UpdateUI draws nothing until the State setter is called.
    /// </summary>
    private GameState mState = GameState.LOADING;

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

    private void Start()
    {
        InvokeRepeating("Tick", 1f, 1f);
    }

    public static FreeCoinsController GetInstance()
    {
        return _instance;
    }

    public GameState State
    {
        set
        {
            mState = value;
            UpdateUI();
        }
    }

    public bool IsAvailable()
    {
        return StaticData.playerData.freeMoneyTick <= 0;
    }

    public void StartTimer()
    {
        StaticData.playerData.freeMoneyTick = cooldownTime;
        StaticData.SaveData();
        UpdateUI();
    }

    private void Tick()
    {
        if (StaticData.playerData.freeMoneyTick > 0)
        {
            StaticData.playerData.freeMoneyTick--;
            StaticData.SaveData();
            UpdateUI();
        }
    }

    private void UpdateUI()
    {
        if (mState != GameState.PLAYER_MENU)
            return;
        int tick = StaticData.playerData.freeMoneyTick;
        if (tick > 0)
        {
            // Split into minutes and seconds: a tick of 125 shows 2 and 5.
            FreeCoinsPlayerUI.GetInstance().UpdateInfo(tick / 60, tick % 60);
        }
        else
        {
            FreeCoinsPlayerUI.GetInstance().Activate();
        }
    }
}
