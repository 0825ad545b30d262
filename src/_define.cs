/// <summary>
/// The game's constants: localisation keys, PlayerPrefs keys, tags, store product ids and numbers.
/// </summary>
public static class _define
{
    // Localisation keys
    public const string achieveProgressCompletedText = "ach_completed";
    public const string missText = "miss";
    public const string notAvailableCats = "not_available_cats";
    public const string playerMenuWatchAdButtonActive = "player_menu_watch_ad_title";
    public const string playerMenuWatchAdButtonInactive = "player_menu_watch_ad_in";
    public const string achieveNotAvailable = "achieve_stub";
    public const string dailyQuestNotAvailable = "daily_quest_stub";
    public const string notAvailableButtonText = "turn_on";
    // Platform suffixes of the localisation keys
    public const string androidCode = "_android";
    public const string iOSCode = "_ios";

    // PlayerPrefs keys
    public const string soundKey = "sound";
    public const string advInitKey = "ads";
    public const string playerCatsKey = "cats";
    public const string levelKey = "level";
    public const string xpKey = "xp";
    public const string moneyKey = "money";
    public const string ballsCountKey = "balls_count";
    public const string nextLevelXpKey = "next_level_xp";
    public const string woolBallKey = "wool_balls";
    public const string silverBallKey = "silver_balls";
    public const string goldBallKey = "gold_balls";
    public const string lastTimeKey = "last_time_played";
    public const string lastActiveTime = "last_time_active";
    public const string questTime = "quest_time";
    public const string lureCountKey = "lures";
    public const string ticketCountKey = "tickets";
    public const string timerTickKey = "free_money_tick";
    public const string tutorialKey = "tutorial";
    public const string freeCoinsWindowShowedKey = "free_coins_window";
    public const string totalCatsKey = "total_cats";
    public const string totalSessionCount = "sessions";
    public const string notificationCounterKey = "notifications";
    public const string catNotificationKey = "cat_push_time";
    public const string catNotificationIdKey = "cat_push_id";
    public const string firstRunKey = "first_run";

    // Tags, also keys of the prefab and UI image dictionaries
    public const string mapTag = "Map";
    public const string floorTag = "Floor";
    public const string wallTag = "Wall";
    public const string catTag = "Cat";
    public const string ballTag = "Ball";
    public const string moneyTag = "Money";
    public const string lureTag = "Lure";
    public const string wonGameImage = "won_game";
    public const string lostGameImage = "lost_game";

    // Store product ids; each is the localisation key of the item's name
    public const string oneSimpleBallId = "one_ball";
    public const string tenSimpleBallId = "ten_ball";
    public const string fiftySimpleBallId = "fifty_ball";
    public const string oneSilverBallId = "one_silver_ball";
    public const string tenSilverBallId = "ten_silver_ball";
    public const string fiftySilverBallId = "fifty_silver_ball";
    public const string oneGoldenBallId = "one_golden_ball";
    public const string tenGoldenBallId = "ten_golden_ball";
    public const string fiftyGoldenBallId = "fifty_golden_ball";
    public const string freeCoinsId = "free_coins";
    public const string smallCoinsPackId = "coins_small";
    public const string middleCoinsPackId = "coins_midle";
    public const string largeCoinsPackId = "coins_large";
    public const string lureOneId_free = "single_lure";
    public const string lureOneId = "lure_1";
    public const string lureTenId = "lure_10";
    public const string lureFiftyId = "lure_50";
    public const string ticketSmallId = "ticket_5";
    public const string ticketMiddlelId = "ticket_30";
    public const string ticketBigId = "ticket_100";
    public const string noAdsId = "ad";

    // Seconds between two ticks of a lure
    public const int timeForDecoy = 10;
    // Seconds of one step of the lure button's countdown
    public const float timeStep = 1f;
    // Seconds a lure lasts
    public const int lureLifeTime = 120;
    // Seconds a GPS reading stays fresh
    public const float gps_update_time = 10f;
    // Zoom level of the map tiles
    public const int mapZoom = 16;
    // Coins for one rewarded video
    public const float freeMoneyReward = 50f;
}
