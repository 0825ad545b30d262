/*
 * Holds the game's shared state and lookup tables as static members and fills them once at
 * startup. Init runs LoadInfo a single time. LoadInfo checks a PlayerPrefs marker for a first
 * launch, builds fresh player objects and the hard-coded balance tables in InitParams, then either
 * seeds default progress or restores saved progress, and finally loads prefabs, materials, audio,
 * sprites and achievement colour strings. SaveData writes the changing player state back to
 * PlayerPrefs under the same keys LoadData reads. Coin, ball, lure and ticket counts are kept in
 * memory as strings from Base64Xor.Encode and become integers again only when saved. Every table
 * is filled with Dictionary.Add or List.Add, so the one-time guard in Init is what stops a second
 * load from throwing on duplicate keys.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// All members are static, so the tables and flags live for the whole process and survive scene
/// changes; nothing in this class clears or rebuilds them after Init.
/// </summary>
public static class StaticData
{
	//Содержит ресурсы, и методы для их загрузки.
	#region Static
	private static bool sIsInited = false;
	/// <summary>
	/// Keyed by short names chosen in LoadAudio; "click" is the only entry added here.
	/// </summary>
	public static readonly Dictionary<string, AudioClip> Audio = new Dictionary<string, AudioClip> (); 
	/// <summary>
	/// Keyed by the tag constants from _define, which UIImages also uses as keys; the two are
	/// separate dictionaries, so the shared names do not clash.
	/// </summary>
	public static readonly Dictionary<string, GameObject> Prefab = new Dictionary<string, GameObject> (); 
	public static readonly Dictionary<Rarity, Material> CatMaterial = new Dictionary<Rarity, Material> (); 
	/// <summary>
	/// Filled by LoadMaterial under the plain keys "Map", "Road", "Building" and "Water".
	/// </summary>
	public static readonly Dictionary<string, Material> MapMaterial = new Dictionary<string, Material> (); 
	/// <summary>
	/// Keyed by cat id 1 to 64, matching CatInfo.id in CatParams, plus key -1 for the empty-ball
	/// picture.
	/// </summary>
	public static readonly Dictionary<int, Sprite> CatImages = new Dictionary<int, Sprite> ();
	/// <summary>
	/// Keyed by cat id 1 to 64; many ids share the same placeholder sprite, so two entries can hold
	/// the same Sprite object.
	/// </summary>
	public static readonly Dictionary<int, Sprite> CatCollectionEmptyImages = new Dictionary<int, Sprite> ();
	/// <summary>
	/// Keyed by cat id 1 to 64, taken from the three cats_store atlases, 25 from the first, 19 from
	/// the second and 20 from the third.
	/// </summary>
	public static readonly Dictionary<int, Sprite> CatCollectionImages = new Dictionary<int, Sprite> ();
	/// <summary>
	/// Holds exactly the three ball types that BallParams and playerBalls use: WOOL, SILVER and
	/// GOLD.
	/// </summary>
	public static readonly Dictionary<BallType, Sprite> BallImages = new Dictionary<BallType, Sprite> ();
	/// <summary>
	/// Keys 1 to 15 cover every achievement id in AchieveStore (1 to 11), so a lookup by an
	/// achievement's id finds a sprite.
	/// </summary>
	public static readonly Dictionary<int, Sprite> AchievementImages = new Dictionary<int, Sprite> ();
	/// <summary>
	/// Hex colour strings in #RRGGBBAA form, keyed with the same 1 to 15 range as
	/// AchievementImages.
	/// </summary>
	public static readonly Dictionary<int, string> AchieveColors = new Dictionary<int, string>();
	/// <summary>
	/// Keys 1 to 5, while QuestStore holds quest ids 1 to 4, so every quest id has an icon.
	/// </summary>
	public static readonly Dictionary<int, Sprite> DailyQuestImage = new Dictionary<int, Sprite> ();
	/// <summary>
	/// String keys: some come from _define constants, the others are literal names set in
	/// LoadImage.
	/// </summary>
	public static readonly Dictionary<string, Sprite> UIImages = new Dictionary<string, Sprite>();
	//Словарь информации о покупках
	public static readonly Dictionary<string, PurchaseInfo> PurchaseItemInfo = new Dictionary<string, PurchaseInfo>();
	//Словарь содержит информацию о генерации котов и монет на карте рейтинга(зависит от уровня)
	public static readonly Dictionary<int, MapItemInfo> MapItemsBalanceInfo = new Dictionary<int, MapItemInfo>();
	/// <summary>
	/// Unlike most tables here it is not readonly and nothing in this class fills it, so other code
	/// can swap in a whole new dictionary instance.
	/// </summary>
	public static Dictionary<Vector2, string> TilesData = new Dictionary<Vector2, string>();
	/// <summary>
	/// InitParams fills this through LoadCatInfo in ascending id order, so for the 64 entries the
	/// list index equals id minus one while that order is kept.
	/// </summary>
	public static readonly List<CatInfo> CatParams = new List<CatInfo> ();
	/// <summary>
	/// One BallInfo per ball type, filled by LoadBallInfo.
	/// </summary>
	public static readonly Dictionary<BallType, BallInfo> BallParams = new Dictionary<BallType, BallInfo> ();
	//Словарь Id предметов из GooglePlay консоли
	public static readonly Dictionary<int, string> PurchasesId = new Dictionary<int, string>()
	{//Лист не менять местами!
		{1, _define.oneSimpleBallId},
		{2, _define.tenSimpleBallId},
		{3, _define.fiftySimpleBallId},
		{4, _define.oneSilverBallId},
		{5, _define.tenSilverBallId},
		{6, _define.fiftySilverBallId},
		{7, _define.oneGoldenBallId},
		{8, _define.tenGoldenBallId},
		{9, _define.fiftyGoldenBallId},
		{10, _define.freeCoinsId},
		{11, _define.smallCoinsPackId},
		{12, _define.middleCoinsPackId},
		{13, _define.largeCoinsPackId},
		{14, _define.lureOneId_free},
		{15, _define.lureOneId},
		{16, _define.lureTenId},
		{17, _define.lureFiftyId},
		{18, _define.ticketSmallId},
		{19, _define.ticketMiddlelId},
		{20, _define.ticketBigId},
		{21, _define.noAdsId}
	};
	//Информация о призах колеса фортуны
	public static readonly Dictionary<int, PrizeInfo> FortunePrizes = new Dictionary<int, PrizeInfo>();
	/// <summary>
	/// Key 0 is the default picture; keys 1 to 10 line up one to one with FortunePrizes.
	/// </summary>
	public static readonly Dictionary<int, Sprite> PrizeImages = new Dictionary<int, Sprite>();
	/// <summary>
	/// These initial values are replaced first by InitParams and then by LoadData, when a saved
	/// string exists, or by LoadDefaultData; SaveData writes the array back as a string.
	/// </summary>
	public static long[] catPushTime = new long[]{-1, -1, -1, -1};
	/// <summary>
	/// Same life cycle as catPushTime: overwritten in InitParams, then restored from PlayerPrefs
	/// when saved, and written back by SaveData.
	/// </summary>
	public static int[] catPushId = new int[]{-1, -1, -1, -1};
	//Значение в секундах, как часто будет сработать уведомление при пропуске клеток
	public static long notifyRepeatTime = 0;
	//Словарь с минимальным интервалом времени для пуш-уведомлений по категории котов
	public static readonly Dictionary<Rarity, long> catPushTimeValues = new Dictionary<Rarity, long>();
	/// <summary>
	/// Not readonly, so the list instance itself can be replaced; InitParams appends the 11
	/// achievements to whatever list is here at startup.
	/// </summary>
	public static List<Achieve> AchieveStore = new List<Achieve> ();
	/// <summary>
	/// Filled by InitParams with four quests whose ids 1 to 4 index DailyQuestImage.
	/// </summary>
	public static List<DailyQuestInfo> QuestStore = new List<DailyQuestInfo> ();//Магазин доступных заданий  
	/// <summary>
	/// Stored as 1 or 0; LoadData treats a missing key as true, and LoadDefaultData also sets it to
	/// true.
	/// </summary>
	public static bool availableAd = false;//Default=false
	/// <summary>
	/// Set by LoadInfo from IsFirstRun before any data is loaded; it picks between default and
	/// saved progress.
	/// </summary>
	public static bool firstRun = false;
	public static bool levelUp = false;
	/// <summary>
	/// Saved in inverted form (true as 0), so a missing key also loads as true.
	/// </summary>
	public static bool tutorial = false;//Если true - игрок начал первую игру, если false-игрок прошел обучение
	public static bool playing = false;
	/// <summary>
	/// Reset to false by InitParams, then set from the saved int, where 0 means true.
	/// </summary>
	public static bool isAdvWindowShowed = false;
	public static bool isLureStanded = false;//определяет, была ли выбрана приманка пользователем.
	/// <summary>
	/// SaveData writes it only when it is not zero, and LoadData reads it back through
	/// Convert.ToInt64.
	/// </summary>
	public static long lastDailyQuestTime = 0;
	/// <summary>
	/// Restored in InitParams with a default of 1.0 when no value was saved; SaveData writes it
	/// back as a float.
	/// </summary>
	public static float Sound = 1.0f;
	public static float tutorialBallRad = 2.5f;
	/// <summary>
	/// Null until InitParams creates a new PlayerInfo; LoadData and LoadDefaultData then fill its
	/// fields.
	/// </summary>
	public static PlayerInfo playerInfo;
	/// <summary>
	/// Created by InitParams with an empty gameInfo, spawn map and ball dictionary, so SaveData and
	/// LoadData both need Init to have run first.
	/// </summary>
	public static PlayerData playerData;
	/// <summary>
	/// InitParams resets this and the two counters below to 0 on every launch, and SaveData does
	/// not store them.
	/// </summary>
	public static int playerMenuBannerCounter = 0;//Счетчик кол-ва нажатий на кнопку "играть". Если высчитанное значение равно 2(config.playMenuInLineCounter), то показываем баннер
	public static int gameWinBannerCounter = 0;//Счетчик кол-ва выигранных матчей. Если высчитанное значение равно 2(config.winMenuInLineCounter), то показываем баннер
	public static int mapBannerCounter = 0;//счетчик кол-ва нажатий на кнопку "start play" на карте. Если высчитанное значение равно config.placeMenuInLineCounter, то показываем баннер
	/// <summary>
	/// LoadDefaultData starts it at 1; LoadData restores the saved value, or 0 when the key is
	/// absent.
	/// </summary>
	public static int sessionCount = 0;//Счетчик сессий, показывает какая игра сейчас, если ==0, то первая
	/// <summary>
	/// InitParams resets it to 0, and LoadData then restores it only when the notification key
	/// exists.
	/// </summary>
	public static int notifyCount = 0;
	public static bool isRewarded = false;
	/// <summary>
	/// InitParams resets it to -1 on each launch, and it is not saved.
	/// </summary>
	public static int currReward = -1;
	public static int luredCatsCount = 0;
	public static bool isShopNeedActivate = false;
	#endregion


	/// <summary>
	/// Public entry point. Callers may call it more than once; only the first call does any work.
	/// </summary>
	public static void Init ()
	{
		// Checking and setting the flag before LoadInfo runs is what lets repeated calls return at
		// once instead of adding duplicate keys to the static tables.
		if (!StaticData.sIsInited) {
			//Предотвратить повторную инициализацию
			StaticData.sIsInited = true;
			//Вспомогательные операции
			LoadInfo ();
		}
	}

	#region Load from file
	
	/// <summary>
	/// Загружаем информацию ресурсов: иконки, музыка, модели, ...
	/// </summary>
	private static void LoadInfo ()
	{
		// Must run first, because IsFirstRun writes its marker key; the result decides which of
		// the two loaders runs below.
		firstRun = IsFirstRun ();
		// InitParams creates playerData and playerInfo, and both loaders below assign fields on
		// them, so this call must come before either one or those assignments would hit null.
		InitParams ();
		// Only one branch runs: defaults on the first launch, PlayerPrefs values on any later
		// launch.
		if (firstRun) {
			//Первый запуск игры-загружаем данные по умолчаниию
			LoadDefaultData ();
		} else {
			//Продолжаем сессию-загружаем данные пользователя
			LoadData ();
		}
		// Resource loading does not depend on saved progress, so it runs the same way in both
		// branches.
		LoadResources ();
		// Fills AchieveColors; it runs last but depends on nothing loaded before it.
		LoadUtils ();
	}
	
	/// <summary>
	/// Writes the current session's state to PlayerPrefs. It needs Init to have run, because it
	/// reads playerData, playerInfo and all three ball entries without checking for null or missing
	/// keys.
	/// </summary>
	public static void SaveData ()
	{		
		PlayerPrefs.SetFloat (_define.soundKey, Sound);
		// Stored as 1 for true and 0 for false, which matches the == 1 test in LoadData.
		PlayerPrefs.SetInt (_define.advInitKey, availableAd == true ? 1 : 0);
		// When the cat dictionary is empty nothing is written, so the string stored earlier under
		// this key stays as it was.
		if (playerData.playerCatsList.Count >= 1) {
			PlayerPrefs.SetString (_define.playerCatsKey, DataParser.WriteDictionaryIntInt (StaticData.playerData.playerCatsList));
		}
		PlayerPrefs.SetInt (_define.levelKey, playerInfo.level);
		PlayerPrefs.SetInt (_define.xpKey, playerInfo.currentXp);
		// Money is held encoded, so it is decoded and parsed back to an int before saving; the
		// decoded text must be a whole number within int range, or Convert.ToInt32 throws.
		PlayerPrefs.SetInt (_define.moneyKey, Convert.ToInt32 (Base64Xor.Decode (playerInfo.money)));
		PlayerPrefs.SetInt (_define.ballsCountKey, playerData.gameInfo.ballsCount);
		PlayerPrefs.SetInt (_define.nextLevelXpKey, playerInfo.nextLevelXp);
		// The dictionary indexer throws KeyNotFoundException if a ball type is missing; both
		// loaders add all three types, which keeps these reads valid.
		PlayerPrefs.SetInt (_define.woolBallKey, Convert.ToInt32 (Base64Xor.Decode (playerData.playerBalls [BallType.WOOL])));
		PlayerPrefs.SetInt (_define.silverBallKey, Convert.ToInt32 (Base64Xor.Decode (playerData.playerBalls [BallType.SILVER])));
		PlayerPrefs.SetInt (_define.goldBallKey, Convert.ToInt32 (Base64Xor.Decode (playerData.playerBalls [BallType.GOLD])));
		// Zero means no time was recorded, so zero values are skipped and any earlier saved string
		// is kept; the times are stored as strings because PlayerPrefs has no 64-bit integer
		// setter.
		if (playerData.lastTimePlayed != 0) {
			PlayerPrefs.SetString (_define.lastTimeKey, playerData.lastTimePlayed.ToString ());
		}
		if (playerData.lastTimeActive != 0) {
			PlayerPrefs.SetString (_define.lastActiveTime, playerData.lastTimeActive.ToString ());
		}
		if (lastDailyQuestTime != 0) {
			PlayerPrefs.SetString (_define.questTime, lastDailyQuestTime.ToString ());
		}
		// Lure and ticket counts follow the same decode-and-parse path as money before being
		// stored as plain ints.
		PlayerPrefs.SetInt (_define.lureCountKey, Convert.ToInt32 (Base64Xor.Decode (playerData.lureCount)));
		PlayerPrefs.SetInt (_define.ticketCountKey, Convert.ToInt32 (Base64Xor.Decode (playerData.luckyTicketCount)));
		PlayerPrefs.SetInt (_define.timerTickKey, playerData.freeMoneyTick);
		// Round trip: tutorial true is saved as 0, LoadData tests == 0 and gets true again; a key
		// that was never written also reads as 0 and so loads as true.
		PlayerPrefs.SetInt (_define.tutorialKey, tutorial == true ? 0 : 1);//если игрок был в обучении - сохраняем 0, если уже нет -1
		// Same inverted encoding as the tutorial flag: isAdvWindowShowed true is saved as 0 and
		// LoadData compares with 0.
		PlayerPrefs.SetInt (_define.freeCoinsWindowShowedKey, isAdvWindowShowed == true ? 0 : 1);
		PlayerPrefs.SetInt (_define.totalCatsKey, playerData.totalCatsCount);
		PlayerPrefs.SetInt (_define.totalSessionCount, sessionCount);
		PlayerPrefs.SetInt (_define.notificationCounterKey, notifyCount);
		// Both arrays go through DataParser as strings; LoadData reads them back with the matching
		// Read methods.
		PlayerPrefs.SetString (_define.catNotificationKey, DataParser.WriteInt64Mass (catPushTime));
		PlayerPrefs.SetString (_define.catNotificationIdKey, DataParser.WriteIntMass (catPushId));
		// PlayerPrefs.Save writes the pending values to disk; without it they are only stored when
		// the application quits normally.
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Restores progress saved by SaveData into the objects InitParams just created. Fields whose
	/// key is missing either keep the InitParams or PlayerInfo defaults or get the fallback chosen
	/// here.
	/// </summary>
	private static void LoadData ()
	{
		//Устанавливаем был ли загружен ранее видео-баннер
		if (PlayerPrefs.HasKey (_define.advInitKey)) {
			// A saved value of 1 means true; any other stored int gives false.
			availableAd = PlayerPrefs.GetInt (_define.advInitKey) == 1;
		} else {
			//доступность рекламы = тру
			availableAd = true;
		}
		// GetInt returns 0 for a missing key, so a player with no saved tutorial flag is treated
		// as still in the tutorial.
		tutorial = PlayerPrefs.GetInt (_define.tutorialKey) == 0;
		// Again, a missing key reads as 0 and gives true.
		isAdvWindowShowed = PlayerPrefs.GetInt (_define.freeCoinsWindowShowedKey) == 0;
		// The cat collection is stored as one string and parsed back into a dictionary; the total
		// is worked out again here rather than read from the totalCatsKey value.
		if (PlayerPrefs.HasKey (_define.playerCatsKey)) {
			playerData.playerCatsList = DataParser.ReadDictionaryIntInt (PlayerPrefs.GetString (_define.playerCatsKey));
			if (playerData.playerCatsList.Values.Count >= 1) {
				// The total is the sum of all values, for example {1: 2, 5: 3} gives 5.
				playerData.totalCatsCount = playerData.playerCatsList.Sum (x => x.Value);
			} else {
				// A parsed but empty dictionary gives a total of 0.
				playerData.totalCatsCount = 0;
			}
		} else {
			// With no saved collection the player starts with an empty dictionary, so later code
			// can add to it without a null check.
			playerData.playerCatsList = new Dictionary<int, int> ();
			playerData.totalCatsCount = 0;
		}
		// Level, XP, next-level XP and ball count are each assigned only when their key exists;
		// otherwise the values set when InitParams created the objects remain.
		if (PlayerPrefs.HasKey (_define.levelKey)) {
			playerInfo.level = PlayerPrefs.GetInt (_define.levelKey);
		}
		if (PlayerPrefs.HasKey (_define.xpKey)) {
			playerInfo.currentXp = PlayerPrefs.GetInt (_define.xpKey);
		}
		// The two-argument GetInt gives 0 when no money was saved, and the number is encoded to
		// match how money is held in memory.
		playerInfo.money = Base64Xor.Encode (PlayerPrefs.GetInt (_define.moneyKey, 0).ToString ());
		if (PlayerPrefs.HasKey (_define.nextLevelXpKey)) {
			playerInfo.nextLevelXp = PlayerPrefs.GetInt (_define.nextLevelXpKey);
		}
		if (PlayerPrefs.HasKey (_define.ballsCountKey)) {
			playerData.gameInfo.ballsCount = PlayerPrefs.GetInt (_define.ballsCountKey);
		}

		//Если приманка не была сохранена ранее-устанавливаем 1
		if (PlayerPrefs.HasKey (_define.lureCountKey)) {
			// The saved int is turned back into text and encoded, the same in-memory form SaveData
			// later decodes.
			playerData.lureCount = Base64Xor.Encode (PlayerPrefs.GetInt (_define.lureCountKey).ToString ());
		} else {
			// A missing lure key gives 1 lure here, while a fresh install through LoadDefaultData
			// starts with 0.
			playerData.lureCount = Base64Xor.Encode ("1");

		}
		if (PlayerPrefs.HasKey (_define.ticketCountKey)) {
			playerData.luckyTicketCount = Base64Xor.Encode (PlayerPrefs.GetInt (_define.ticketCountKey).ToString());
		} else {
			// A missing ticket key gives 3 tickets, the same starting amount LoadDefaultData uses.
			playerData.luckyTicketCount = Base64Xor.Encode ("3");
		}
		// Add only works because InitParams has just created an empty playerBalls dictionary; a
		// missing ball key reads as 0 balls of that type.
		playerData.playerBalls.Add (BallType.WOOL, Base64Xor.Encode (PlayerPrefs.GetInt (_define.woolBallKey).ToString ()));
		playerData.playerBalls.Add (BallType.SILVER, Base64Xor.Encode (PlayerPrefs.GetInt (_define.silverBallKey).ToString ()));
		playerData.playerBalls.Add (BallType.GOLD, Base64Xor.Encode (PlayerPrefs.GetInt (_define.goldBallKey).ToString ()));
		// A missing session key reads as 0.
		sessionCount = PlayerPrefs.GetInt (_define.totalSessionCount);
		// When the key is absent, the 0 set in InitParams stays.
		if (PlayerPrefs.HasKey (_define.notificationCounterKey)) {
			notifyCount = PlayerPrefs.GetInt (_define.notificationCounterKey);
		}
		if (PlayerPrefs.HasKey (_define.catNotificationKey)) {
			// Replaces the array InitParams set; its length comes from the stored string, not from
			// the defaults.
			catPushTime = DataParser.ReadInt64Mass (PlayerPrefs.GetString (_define.catNotificationKey));
		}
		if (PlayerPrefs.HasKey (_define.catNotificationIdKey)) {
			catPushId = DataParser.ReadIntMass (PlayerPrefs.GetString (_define.catNotificationIdKey));
		}
		if (PlayerPrefs.HasKey (_define.lastActiveTime)) {
			// The times are stored as decimal strings; Convert.ToInt64 throws FormatException if
			// the stored text is not a valid number.
			playerData.lastTimeActive = Convert.ToInt64 (PlayerPrefs.GetString (_define.lastActiveTime));
		}
		if (PlayerPrefs.HasKey (_define.lastTimeKey)) {
			playerData.lastTimePlayed = Convert.ToInt64 (PlayerPrefs.GetString (_define.lastTimeKey));
		}
		if (PlayerPrefs.HasKey (_define.questTime)) {
			lastDailyQuestTime = Convert.ToInt64 (PlayerPrefs.GetString (_define.questTime));
		}
		// A missing key reads as 0.
		playerData.freeMoneyTick = PlayerPrefs.GetInt (_define.timerTickKey);
	}

	/// <summary>
	/// Seeds starting progress on a first launch. It writes the same fields LoadData would restore,
	/// so a later SaveData stores a complete set of keys.
	/// </summary>
	private static void LoadDefaultData ()
	{
		availableAd = true;
		playerData.playerCatsList = new Dictionary<int, int> ();
		playerData.totalCatsCount = 0;
		// A new dictionary replaces the empty one from InitParams before the three ball types are
		// added.
		playerData.playerBalls = new Dictionary<BallType, string> ();
		// The player starts with 30 wool balls and no silver or gold; counts are encoded like
		// every other held amount.
		playerData.playerBalls.Add (BallType.WOOL, Base64Xor.Encode ("30"));
		playerData.playerBalls.Add (BallType.SILVER, Base64Xor.Encode ("0"));
		playerData.playerBalls.Add (BallType.GOLD, Base64Xor.Encode("0"));
		// The player starts with 0 lures and 3 tickets.
		playerData.lureCount = Base64Xor.Encode("0");
		playerData.luckyTicketCount = Base64Xor.Encode("3");
		playerInfo.currentXp = 0;
		// The player starts at level 1 with 0 XP and 0 coins; nextLevelXp is left at its
		// PlayerInfo default.
		playerInfo.level = 1;
		playerInfo.money = Base64Xor.Encode ("0");
		// Repeats the arrays InitParams has already assigned.
		catPushTime = new long[]{-1, -1, -2};
		catPushId = new int[]{ -1, -1, -1, -1 };
		notifyCount = 0;
		// Zero times mean no time has been recorded, so SaveData skips these keys until real
		// values are set.
		playerData.lastTimeActive = 0;
		playerData.lastTimePlayed = 0;
		playerData.freeMoneyTick = 0;
		lastDailyQuestTime = 0;
		// Unlike LoadData, which reads 0 when the key is missing, the first launch starts the
		// session counter at 1.
		sessionCount = 1;
		// SaveData will store this as 0, so the next launch also loads tutorial as true until the
		// flag is cleared.
		tutorial = true;
	}
	
	
	/// <summary>
	/// Проверка, запускалась ли игра ранее
	/// </summary>
	/// <returns><c>true</c>, если игра не была запущена ранее, иначе <c>false</c>.</returns>
	private static bool IsFirstRun ()
	{
		// Only whether the key exists matters; the stored value 0 is never read.
		if (!PlayerPrefs.HasKey (_define.firstRunKey)) {
			//Первый запуск приложения, первичная инициализация
			PlayerPrefs.SetInt (_define.firstRunKey, 0);
			// Saving the marker right away means that even if the rest of startup fails, the next
			// launch is treated as a returning player.
			PlayerPrefs.Save ();
			// True means LoadInfo goes on to LoadDefaultData instead of LoadData.
			return true;
		} else {
			//Уже запускали приложение ранее
			return false;
		}
	}

	/*В этом методе мы полностью инициализируем все параметры: выигрышная позиция, текущая позиция и т.д.*/
	private static void InitParams()
	{
		//Значения которые будут считаться за умолчанию каждуй новый запуск игры
		//Loading strat options
		Sound = PlayerPrefs.GetFloat(_define.soundKey, 1.0f);//Default=1.0
		//Игровые параметры 
		//1)Сбрасываем Id последней награды в магазине колеса фортуны
		currReward = -1;
		//Game settings
		//Текущая информация об игроке
		playerData = new PlayerData();
		//Начальные параметры
		playerData.gameInfo = new GameInfo();
		// InitParams runs once per process through Init. It creates fresh player objects, resets
		// per-launch flags and builds the hard-coded balance tables, and the loader that runs next
		// fills the player objects. New games start on cat id 1 with the wool ball selected.
		playerData.gameInfo.currentCatId = 1;
		playerData.gameInfo.currentBall = BallType.WOOL;//Игра начинается с мягкого шарика
		// Map spawns are grouped by Vector2 position, each holding a list of SpawnItemInfo.
		playerData.spawnedItemsList = new Dictionary<Vector2, List<SpawnItemInfo>>();
		// Left empty so LoadData can Add the three ball types; LoadDefaultData replaces it with
		// its own dictionary.
		playerData.playerBalls = new Dictionary<BallType, string>();
		// Set again by both loaders, so this value only covers the short time before they run.
		playerData.lureCount = Base64Xor.Encode("0");
		// These counters and flags are reset on every launch and are not stored by SaveData.
		gameWinBannerCounter = 0;
		playerMenuBannerCounter = 0;
		mapBannerCounter = 0;
		// LoadData restores the saved value afterwards when the key exists.
		notifyCount = 0;
		levelUp = false;
		playing = false;
		isAdvWindowShowed = false;
		// Any PlayerInfo field that LoadData finds no key for keeps the value given by this
		// constructor.
		playerInfo = new PlayerInfo();//Default=новичек
		// The cat and ball tables are independent of saved progress and load the same way on every
		// launch.
		LoadCatInfo ();
		LoadBallInfo ();
		// Values are in the same unit as notifyRepeatTime: COMMON equals it, RARE is twice and
		// EPIC four times that value. Rarity.LEGENDARY has no entry, so indexing with it throws
		// KeyNotFoundException.
		catPushTimeValues.Add (Rarity.COMMON, 43200);
		catPushTimeValues.Add (Rarity.RARE, 86400);
		catPushTimeValues.Add (Rarity.EPIC, 172800);
		// The same value also appears as the TIME delay of achievement 11.
		notifyRepeatTime = 43200;
		catPushTime = new long[]{ -1, -1, -2 };
		catPushId = new int[]{ -1, -1, -1, -1 };
		// Each product id from PurchasesId gets one entry here, 21 in all, so an int key in
		// PurchasesId leads through its product id string to a PurchaseInfo. The first seven ball
		// entries are priced in CostType.COINS.
		PurchaseItemInfo.Add(_define.oneSimpleBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.WOOL, 10, 1));
		PurchaseItemInfo.Add(_define.tenSimpleBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.WOOL, 90, 10));
		PurchaseItemInfo.Add(_define.fiftySimpleBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.WOOL, 400, 50));
		PurchaseItemInfo.Add(_define.oneSilverBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.SILVER, 50, 1));
		PurchaseItemInfo.Add(_define.tenSilverBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.SILVER, 450, 10));
		PurchaseItemInfo.Add(_define.fiftySilverBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.SILVER, 2000, 50));
		PurchaseItemInfo.Add(_define.oneGoldenBallId, new BallPurchaseInfo(CostType.COINS, PurchaseType.BALL, BallType.GOLD, 1000, 1));
		//Мячи с валютой "реал"
		PurchaseItemInfo.Add(_define.tenGoldenBallId, new BallPurchaseInfo(CostType.MONEY, PurchaseType.BALL, BallType.GOLD, 0, 5));
		// The two gold packs are CostType.MONEY and pass 0 in the slot where the COINS entries put
		// a nonzero number such as 10, 90 or 400.
		PurchaseItemInfo.Add(_define.fiftyGoldenBallId, new BallPurchaseInfo(CostType.MONEY, PurchaseType.BALL, BallType.GOLD, 0, 25));
		//Монетки в ассортименте
		PurchaseItemInfo.Add(_define.smallCoinsPackId, new MoneyPurchaseInfo(CostType.MONEY, PurchaseType.COINS, 0,500));
		PurchaseItemInfo.Add(_define.middleCoinsPackId, new MoneyPurchaseInfo(CostType.MONEY, PurchaseType.COINS, 0,2000));
		PurchaseItemInfo.Add(_define.largeCoinsPackId, new MoneyPurchaseInfo(CostType.MONEY, PurchaseType.COINS, 0,10000));
		//Приманки
		PurchaseItemInfo.Add(_define.lureOneId_free, new CountableItemPurchaseInfo(CostType.COINS, PurchaseType.LURE, 2000, 1));
		PurchaseItemInfo.Add(_define.lureOneId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.LURE, 0, 1));
		PurchaseItemInfo.Add(_define.lureTenId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.LURE, 0, 10));
		PurchaseItemInfo.Add(_define.lureFiftyId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.LURE, 0, 50));
		//Билеты
		PurchaseItemInfo.Add(_define.ticketSmallId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.TICKET, 0, 5));
		PurchaseItemInfo.Add(_define.ticketMiddlelId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.TICKET, 0, 30));
		PurchaseItemInfo.Add(_define.ticketBigId, new CountableItemPurchaseInfo(CostType.MONEY, PurchaseType.TICKET, 0, 100));
		//Прочие покупки
		PurchaseItemInfo.Add(_define.noAdsId, new ActionPurchaseInfo(CostType.MONEY, PurchaseType.ACTION, 0, delegate {Advertise.AdManager.GetInstance().TurnOffAdv();}));
		// CostType.ACTION marks this entry apart from both coin and money items; when run, it
		// shows a rewarded video and passes ShopController's GetFreeCoins as the callback, and
		// both singletons are looked up only at that moment.
		PurchaseItemInfo.Add(_define.freeCoinsId, new ActionPurchaseInfo(CostType.ACTION, PurchaseType.ACTION, 0, delegate {Advertise.AdCernel.GetInstance().ShowVideo(AdType.REWARDED_VIDEO, ShopController.GetInstance().GetFreeCoins);}));
		// Keys 1 to 6 hold per-level spawn amounts for the map, and any other key is absent. For
		// example, level 1 gives 2 cats, 3 balls and 8 coins, while level 6 gives 1, 1 and 4.
		MapItemsBalanceInfo.Add(1, new MapItemInfo(){cats = 2, balls = 3, coins = 8});
		MapItemsBalanceInfo.Add(2, new MapItemInfo(){cats = 2, balls = 3, coins = 8});
		MapItemsBalanceInfo.Add(3, new MapItemInfo(){cats = 2, balls = 2, coins = 7});
		MapItemsBalanceInfo.Add(4, new MapItemInfo(){cats = 2, balls = 2, coins = 6});
		MapItemsBalanceInfo.Add(5, new MapItemInfo(){cats = 1, balls = 1, coins = 5});
		MapItemsBalanceInfo.Add(6, new MapItemInfo(){cats = 1, balls = 1, coins = 4});
		//Заполняем список достижений
		AchieveStore.Add (new SimpleAchive (
			_id: 1,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.SPEND_GOLDEN_BALL,
			_necessCount: 1,
			_reward: new AchieveReward () {typeOfBall = BallType.WOOL , ballsCount = 50},
			_achieveEnd: false));
		// Achievements 1 to 8 are SimpleAchive with BASE timing and no delay; each pairs one
		// PlayerAction with a required count and a ball reward.
		AchieveStore.Add (new SimpleAchive (
			_id: 2,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.SPEND_SILVER_BALL,
			_necessCount: 1,
			_reward: new AchieveReward () {typeOfBall = BallType.WOOL , ballsCount = 10},
			_achieveEnd: false));
		// SPEND_BALL goes up in three steps, 30, 500 and 2000, paying 30 wool, 10 silver and 5
		// gold balls.
		AchieveStore.Add (new SimpleAchive (
			_id: 3,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.SPEND_BALL,
			_necessCount: 30,
			_reward: new AchieveReward () {typeOfBall = BallType.WOOL , ballsCount = 30},
			_achieveEnd: false));
		AchieveStore.Add (new SimpleAchive (
			_id: 4,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.SPEND_BALL,
			_necessCount: 500,
			_reward: new AchieveReward () {typeOfBall = BallType.SILVER , ballsCount = 10},
			_achieveEnd: false));
		AchieveStore.Add (new SimpleAchive (
			_id: 5,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.SPEND_BALL,
			_necessCount: 2000,
			_reward: new AchieveReward () {typeOfBall = BallType.GOLD , ballsCount = 5},
			_achieveEnd: false));
		// CATCH_CAT goes up in steps of 1, 40 and 200, paying 5 wool, 5 silver and 5 gold balls.
		AchieveStore.Add (new SimpleAchive (
			_id: 6,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.CATCH_CAT,
			_necessCount: 1,
			_reward: new AchieveReward () {typeOfBall = BallType.WOOL , ballsCount = 5},
			_achieveEnd: false));
		AchieveStore.Add (new SimpleAchive (
			_id: 7,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.CATCH_CAT,
			_necessCount: 40,
			_reward: new AchieveReward () {typeOfBall = BallType.SILVER , ballsCount = 5},
			_achieveEnd: false));
		AchieveStore.Add (new SimpleAchive (
			_id: 8,
			_timeDelay: AchieveTimeDelay.BASE,
			_delayParam: 0,
			_act: PlayerAction.CATCH_CAT,
			_necessCount: 200,
			_reward: new AchieveReward () {typeOfBall = BallType.GOLD , ballsCount = 5},
			_achieveEnd: false));
		// Achievements 9 and 10 are ComplexAchive with INFINITY timing. Each takes two
		// dictionaries over CATCH_CAT and CATCH_ATTEMPT: the first starts both at 0, and the
		// second holds 1 and 1 here and 1 and 10 in the next entry.
		AchieveStore.Add (new ComplexAchive (
			_id: 9,
			_timeDelay: AchieveTimeDelay.INFINITY,
			_delayParam: 0,
			_neccessCountsSample: new Dictionary<PlayerAction, int>{{PlayerAction.CATCH_CAT, 0}, {PlayerAction.CATCH_ATTEMPT, 0}},
			_actSample: new Dictionary<PlayerAction, int>{{PlayerAction.CATCH_CAT, 1}, {PlayerAction.CATCH_ATTEMPT, 1}},
			_stepCount: 1,
			_reward: new AchieveReward () {typeOfBall = BallType.WOOL , ballsCount = 10},
			_achieveEnd: false));
		AchieveStore.Add (new ComplexAchive (
			_id: 10,
			_timeDelay: AchieveTimeDelay.INFINITY,
			_delayParam: 0,
			_neccessCountsSample: new Dictionary<PlayerAction, int>{{PlayerAction.CATCH_CAT, 0}, {PlayerAction.CATCH_ATTEMPT, 0}},
			_actSample: new Dictionary<PlayerAction, int>{{PlayerAction.CATCH_CAT, 1}, {PlayerAction.CATCH_ATTEMPT, 10}},
			_stepCount: 1,
			_reward: new AchieveReward () {typeOfBall = BallType.SILVER , ballsCount = 1},
			_achieveEnd: false));
		// The only TIME-based achievement; it repeats on the 43200 delay and asks for 50 caught
		// cats for 5 gold balls.
		AchieveStore.Add (new SimpleAchive (
			_id: 11,
			_timeDelay: AchieveTimeDelay.TIME,//С указанной переодичностью
			_delayParam: 43200,//12 часов
			_act: PlayerAction.CATCH_CAT,
			_necessCount: 50,
			_reward: new AchieveReward () {typeOfBall = BallType.GOLD , ballsCount = 5},
			_achieveEnd: false));
		//Initialize Daily Quest
		QuestStore.Add (new DailyQuestInfo () {id = 1, act = PlayerAction.SPEND_BALL, necessCount = 50, reward = new DailyQuestReward () {rewardCount = 3, rewardType = BallType.SILVER}});
		QuestStore.Add (new DailyQuestInfo () {id = 2, act = PlayerAction.FIND_BALL, necessCount = 10, reward = new DailyQuestReward () {rewardCount = 3, rewardType = BallType.SILVER}});
 		QuestStore.Add (new DailyQuestInfo () {id = 3, act = PlayerAction.FIND_MONEY, necessCount = 10, reward = new DailyQuestReward () {rewardCount = 3, rewardType = BallType.SILVER}});
		QuestStore.Add (new DailyQuestInfo () {id = 4, act = PlayerAction.CATCH_CAT, necessCount = 10, reward = new DailyQuestReward () {rewardCount = 3, rewardType = BallType.SILVER}});
		// Prize ids 1 to 10 match the keys of PrizeImages; prizes that are not balls use
		// BallType.NONE.
		FortunePrizes.Add (1, new PrizeInfo (){itemType = PurchaseType.BALL, ballType = BallType.WOOL, quantity = 1});
		FortunePrizes.Add (2, new PrizeInfo (){itemType = PurchaseType.BALL, ballType = BallType.WOOL, quantity = 5});
		FortunePrizes.Add (3, new PrizeInfo (){itemType = PurchaseType.BALL, ballType = BallType.WOOL, quantity = 10});
		FortunePrizes.Add (4, new PrizeInfo (){itemType = PurchaseType.BALL, ballType = BallType.SILVER, quantity = 1});
		FortunePrizes.Add (5, new PrizeInfo (){itemType = PurchaseType.BALL, ballType = BallType.GOLD, quantity = 1});
		FortunePrizes.Add (6, new PrizeInfo (){itemType = PurchaseType.TICKET, ballType = BallType.NONE, quantity = 1});
		FortunePrizes.Add (7, new PrizeInfo (){itemType = PurchaseType.LURE, ballType = BallType.NONE, quantity = 1});
		FortunePrizes.Add (8, new PrizeInfo (){itemType = PurchaseType.COINS, ballType = BallType.NONE, quantity = 10});
		FortunePrizes.Add (9, new PrizeInfo (){itemType = PurchaseType.COINS, ballType = BallType.NONE, quantity = 50});
		// The largest coin prize is 100, after 10 and 50 for ids 8 and 9.
		FortunePrizes.Add (10, new PrizeInfo (){itemType = PurchaseType.COINS, ballType = BallType.WOOL, quantity = 100});
	}
	
	/// <summary>
	/// Adds all 64 cats in strict id order 1 to 64. That order keeps the list index equal to id
	/// minus one, and the same ids key every cat sprite dictionary.
	/// </summary>
	private static void LoadCatInfo ()
	{
		// Harder rarities pair higher agility with shorter catchTime and usually a smaller
		// catchCircle; for example id 1 (COMMON) has agility 1, catchTime 36 and circle 1.37,
		// while id 25 (LEGENDARY) has 18, 10 and 0.9.
		CatParams.Add (new CatInfo () {id = 1, name = "Red cat", agility = 1, catchTime = 36, catchCircle = 1.37f, rarity = Rarity.COMMON, levelOpen = 1, xp = 33});// id - должен соответсвовать расположению кота в комноге CatStore->Sprite[id]
		CatParams.Add (new CatInfo () {id = 2, name = "Street cat", agility = 2, catchTime = 43, catchCircle = 1.44f, rarity = Rarity.COMMON, levelOpen = 1, xp = 24});
		CatParams.Add (new CatInfo () {id = 3, name = "Colored cat", agility = 1, catchTime = 35, catchCircle = 1.4f, rarity = Rarity.COMMON, levelOpen = 1, xp = 34});
		CatParams.Add (new CatInfo () {id = 4, name = "Black&White cat", agility = 2, catchTime = 43, catchCircle = 1.54f, rarity = Rarity.COMMON, levelOpen = 1, xp = 19});
		CatParams.Add (new CatInfo () {id = 5, name = "Grey cat", agility = 1, catchTime = 41, catchCircle = 1.4f, rarity = Rarity.COMMON, levelOpen = 1, xp = 25});
		CatParams.Add (new CatInfo () {id = 6, name = "Black cat", agility = 1, catchTime = 34, catchCircle = 1.5f, rarity = Rarity.COMMON, levelOpen = 1, xp = 31});
		//10.10 Add new 4 cats
		CatParams.Add (new CatInfo () {id = 7, name = "Ninja kitty", agility = 2, catchTime = 35, catchCircle = 1.27f, rarity = Rarity.COMMON, levelOpen = 1, xp = 48});
		CatParams.Add (new CatInfo () {id = 8, name = "Sea kitty", agility = 1, catchTime = 34, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 1, xp = 47});
		CatParams.Add (new CatInfo () {id = 9, name = "Seamese cat", agility = 2, catchTime = 34, catchCircle = 1.3f, rarity = Rarity.COMMON, levelOpen = 1, xp = 47});
		CatParams.Add (new CatInfo () {id = 10, name = "Pirate kitty", agility = 1, catchTime = 32, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 1, xp = 44});
		//Rare
		CatParams.Add (new CatInfo () {id = 11, name = "Dangerous cat", agility = 2, catchTime = 32, catchCircle = 1.37f, rarity = Rarity.RARE, levelOpen = 1, xp = 42});
		CatParams.Add (new CatInfo () {id = 12, name = "Cake the cat", agility = 3, catchTime = 30, catchCircle = 1.3f, rarity = Rarity.RARE, levelOpen = 1, xp = 66});
		CatParams.Add (new CatInfo () {id = 13, name = "Little cat", agility = 2, catchTime = 25, catchCircle = 1.17f, rarity = Rarity.RARE, levelOpen = 1, xp = 63});
		CatParams.Add (new CatInfo () {id = 14, name = "Crying cat", agility = 3, catchTime = 20, catchCircle = 1.3f, rarity = Rarity.RARE, levelOpen = 1, xp = 44});
		CatParams.Add (new CatInfo () {id = 15, name = "Seacat", agility = 3, catchTime = 18, catchCircle = 1.2f, rarity = Rarity.RARE, levelOpen = 1, xp = 66});
		//Epic
		CatParams.Add (new CatInfo () {id = 16, name = "Grumpy cat", agility = 4, catchTime = 18, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 1, xp = 60});
		CatParams.Add (new CatInfo () {id = 17, name = "Pig cat", agility = 5, catchTime = 18, catchCircle = 1.1f, rarity = Rarity.EPIC, levelOpen = 1, xp = 64});
		CatParams.Add (new CatInfo () {id = 18, name = "Ninja cat", agility = 6, catchTime = 16, catchCircle = 1.17f, rarity = Rarity.EPIC, levelOpen = 1, xp = 56});
		CatParams.Add (new CatInfo () {id = 19, name = "Lucky cat", agility = 7, catchTime = 16, catchCircle = 1.27f, rarity = Rarity.EPIC, levelOpen = 1, xp = 78});
		CatParams.Add (new CatInfo () {id = 20, name = "Pirate cat", agility = 8, catchTime = 16, catchCircle = 0.97f, rarity = Rarity.EPIC, levelOpen = 1, xp = 83});
		//Legendary(INF)
		CatParams.Add (new CatInfo () {id = 21, name = "Sceptic cat", agility = 10, catchTime = 14, catchCircle = 1.2f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 84});
		CatParams.Add (new CatInfo () {id = 22, name = "Beach cat", agility = 12, catchTime = 14, catchCircle = 1.24f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 101});
		CatParams.Add (new CatInfo () {id = 23, name = "Captain cat", agility = 14, catchTime = 12, catchCircle = 1.17f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 101});
		CatParams.Add (new CatInfo () {id = 24, name = "Catpool", agility = 16, catchTime = 12, catchCircle = 1.1f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 110});
		CatParams.Add (new CatInfo () {id = 25, name = "Unicorn cat", agility = 18, catchTime = 10, catchCircle = 0.9f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 142});
		//Новые коты
		CatParams.Add (new CatInfo () {id = 26, name = "Pandacat", agility = 2, catchTime = 35, catchCircle = 1.50f, rarity = Rarity.COMMON, levelOpen = 1, xp = 41});
		CatParams.Add (new CatInfo () {id = 27, name = "Bowcat", agility = 1, catchTime = 30, catchCircle = 1.50f, rarity = Rarity.COMMON, levelOpen = 1, xp = 25});
		CatParams.Add (new CatInfo () {id = 28, name = "Bluecat", agility = 2, catchTime = 28, catchCircle = 1.40f, rarity = Rarity.COMMON, levelOpen = 1, xp = 34});
		CatParams.Add (new CatInfo () {id = 29, name = "Japacat", agility = 3, catchTime = 32, catchCircle = 1.40f, rarity = Rarity.COMMON, levelOpen = 1, xp = 25});
		CatParams.Add (new CatInfo () {id = 30, name = "Fishchu", agility = 3, catchTime = 25, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 1, xp = 65});
		CatParams.Add (new CatInfo () {id = 31, name = "Donutcat", agility = 4, catchTime = 20, catchCircle = 1.20f, rarity = Rarity.RARE, levelOpen = 1, xp = 54});
		CatParams.Add (new CatInfo () {id = 32, name = "Meowcat", agility = 7, catchTime = 18, catchCircle = 1.00f, rarity = Rarity.EPIC, levelOpen = 1, xp = 85});
		CatParams.Add (new CatInfo () {id = 33, name = "Pikacat", agility = 3, catchTime = 16, catchCircle = 0.90f, rarity = Rarity.EPIC, levelOpen = 1, xp = 74});
		CatParams.Add (new CatInfo () {id = 34, name = "Halloweencat", agility = 18, catchTime = 12, catchCircle = 0.80f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 139});
		CatParams.Add (new CatInfo () {id = 35, name = "KittenAsh", agility = 20, catchTime = 10, catchCircle = 0.70f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 142});
		
		// Ids 36 to 44 are the first group with levelOpen 10.
		CatParams.Add (new CatInfo () {id = 36, name = "BlackDot", agility = 1, catchTime = 40, catchCircle = 1.50f, rarity = Rarity.COMMON, levelOpen = 10, xp = 35});
		CatParams.Add (new CatInfo () {id = 37, name = "Tigercat", agility = 2, catchTime = 30, catchCircle = 1.30f, rarity = Rarity.COMMON, levelOpen = 10, xp = 28});
		CatParams.Add (new CatInfo () {id = 38, name = "Pinkpanther", agility = 1, catchTime = 35, catchCircle = 1.27f, rarity = Rarity.COMMON, levelOpen = 10, xp = 31});
		CatParams.Add (new CatInfo () {id = 39, name = "Heavyeater", agility = 2, catchTime = 25, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 10, xp = 25});
		CatParams.Add (new CatInfo () {id = 40, name = "Fill", agility = 3, catchTime = 25, catchCircle = 1.17f, rarity = Rarity.RARE, levelOpen = 10, xp = 55});
		CatParams.Add (new CatInfo () {id = 41, name = "Bill", agility = 4, catchTime = 20, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 10, xp = 54});
		CatParams.Add (new CatInfo () {id = 42, name = "Fairycat", agility = 3, catchTime = 18, catchCircle = 1.20f, rarity = Rarity.RARE, levelOpen = 10, xp = 60});
		CatParams.Add (new CatInfo () {id = 43, name = "Alohacat", agility = 6, catchTime = 15, catchCircle = 0.90f, rarity = Rarity.EPIC, levelOpen = 10, xp = 76});
		CatParams.Add (new CatInfo () {id = 44, name = "Yobacat", agility = 19, catchTime = 12, catchCircle = 0.70f, rarity = Rarity.LEGENDARY, levelOpen = 10, xp = 150});
		
		// Ids 45 to 54 use levelOpen 15 and have no COMMON cats.
		CatParams.Add (new CatInfo () {id = 45, name = "Katberry", agility = 3, catchTime = 18, catchCircle = 1.10f, rarity = Rarity.RARE, levelOpen = 15, xp = 50});
		CatParams.Add (new CatInfo () {id = 46, name = "HotDogCat", agility = 4, catchTime = 19, catchCircle = 1.20f, rarity = Rarity.RARE, levelOpen = 15, xp = 52});
		CatParams.Add (new CatInfo () {id = 47, name = "Hulkitten", agility = 4, catchTime = 20, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 15, xp = 54});
		CatParams.Add (new CatInfo () {id = 48, name = "Demoncat", agility = 5, catchTime = 21, catchCircle = 1.20f, rarity = Rarity.RARE, levelOpen = 15, xp = 58});
		CatParams.Add (new CatInfo () {id = 49, name = "BigFish", agility = 5, catchTime = 22, catchCircle = 1.10f, rarity = Rarity.RARE, levelOpen = 15, xp = 60});
		CatParams.Add (new CatInfo () {id = 50, name = "Puding", agility = 10, catchTime = 14, catchCircle = 1.00f, rarity = Rarity.EPIC, levelOpen = 15, xp = 75});
		CatParams.Add (new CatInfo () {id = 51, name = "Catana", agility = 9, catchTime = 15, catchCircle = 1.00f, rarity = Rarity.EPIC, levelOpen = 15, xp = 80});
		CatParams.Add (new CatInfo () {id = 52, name = "Witchcat", agility = 8, catchTime = 16, catchCircle = 1.00f, rarity = Rarity.EPIC, levelOpen = 15, xp = 85});
		CatParams.Add (new CatInfo () {id = 53, name = "Batcat", agility = 20, catchTime = 12, catchCircle = 0.80f, rarity = Rarity.LEGENDARY, levelOpen = 15, xp = 160});
		CatParams.Add (new CatInfo () {id = 54, name = "PurrleyQueen", agility = 18, catchTime = 10, catchCircle = 0.70f, rarity = Rarity.LEGENDARY, levelOpen = 15, xp = 165});
		
		// Ids 55 to 64 go back to levelOpen 1, and their stats repeat the pattern of ids 36 to 44.
		CatParams.Add (new CatInfo () {id = 55, name = "AmurCat", agility = 1, catchTime = 40, catchCircle = 1.50f, rarity = Rarity.COMMON, levelOpen = 1, xp = 35});
		CatParams.Add (new CatInfo () {id = 56, name = "FatCat", agility = 2, catchTime = 30, catchCircle = 1.30f, rarity = Rarity.COMMON, levelOpen = 1, xp = 28});
		CatParams.Add (new CatInfo () {id = 57, name = "Pajama", agility = 1, catchTime = 35, catchCircle = 1.27f, rarity = Rarity.COMMON, levelOpen = 1, xp = 31});
		CatParams.Add (new CatInfo () {id = 58, name = "Luna", agility = 2, catchTime = 25, catchCircle = 1.17f, rarity = Rarity.COMMON, levelOpen = 1, xp = 25});
		CatParams.Add (new CatInfo () {id = 59, name = "Cosmocat", agility = 3, catchTime = 25, catchCircle = 1.17f, rarity = Rarity.RARE, levelOpen = 1, xp = 55});
		CatParams.Add (new CatInfo () {id = 60, name = "Hiros cat", agility = 4, catchTime = 20, catchCircle = 1.30f, rarity = Rarity.RARE, levelOpen = 1, xp = 54});
		CatParams.Add (new CatInfo () {id = 61, name = "Catson", agility = 3, catchTime = 18, catchCircle = 1.20f, rarity = Rarity.RARE, levelOpen = 1, xp = 60});
		CatParams.Add (new CatInfo () {id = 62, name = "Sherlockcat", agility = 6, catchTime = 15, catchCircle = 0.90f, rarity = Rarity.EPIC, levelOpen = 1, xp = 76});
		CatParams.Add (new CatInfo () {id = 63, name = "Dracocat", agility = 7, catchTime = 18, catchCircle = 1.00f, rarity = Rarity.EPIC, levelOpen = 1, xp = 80});
		CatParams.Add (new CatInfo () {id = 64, name = "HarryCat", agility = 18, catchTime = 10, catchCircle = 0.90f, rarity = Rarity.LEGENDARY, levelOpen = 1, xp = 150});

	}
	
	/// <summary>
	/// catchRadius grows with the ball tier, 1.2 for wool, 2.8 for silver and 7.0 for gold, and
	/// only the wool ball has isEscapeAble set to true.
	/// </summary>
	private static void LoadBallInfo ()
	{
		BallParams.Add (BallType.WOOL, new BallInfo (){ballType = BallType.WOOL, catchRadius = 1.2f, isEscapeAble = true});
		BallParams.Add (BallType.SILVER, new BallInfo (){ballType = BallType.SILVER, catchRadius = 2.8f, isEscapeAble = false});
		BallParams.Add (BallType.GOLD, new BallInfo (){ballType = BallType.GOLD, catchRadius = 7.0f, isEscapeAble = false});
	}

	/// <summary>
	/// Метод для загрузки всех ресурсов в словарь. Содержит: 1)Префабы 2)Материалы 3)Аудио-ресурсы 4)Изображения
	/// </summary>
	private static void LoadResources ()
	{
		// The order does not matter here: the four loaders fill separate dictionaries and do not
		// read one another's results.
		LoadPrefab ();
		LoadMaterial ();
		LoadAudio ();
		LoadImage ();
	}

	/// <summary>
	/// Метод для загрузка в словарь аудио-ресурсов(музыка, звуки)
	/// </summary>
	private static void LoadAudio ()
	{
		// Resources.Load returns null when no asset exists at the path, and the null is stored
		// without any error.
		Audio.Add ("click", Resources.Load<AudioClip> ("Audio/button"));
	}

	/// <summary>
	/// Builds every sprite table from Resources. Atlas lookups use First, so a renamed or missing
	/// slice throws InvalidOperationException and stops the rest of startup, while single
	/// Resources.Load calls just store null.
	/// </summary>
	private static void LoadImage ()
	{
		//Read full atlases
		Sprite[] fullAtlas = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_store");
		Sprite[] fullAtlas1 = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_store_1");
		Sprite[] fullAtlas2 = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_store_2");
		//Read cats images
		Sprite[] collectionAtlas = Resources.LoadAll<Sprite> ("Images/Art/cats/cats");
		Sprite[] collectionAtlas1 = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_1");
		Sprite[] collectionAtlas2 = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_2");
		//Read empty images
		Sprite[] collectionEmptyAtlas = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_store_empty");
		Sprite[] collectionEmptyAtlas1 = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_store_empty_1");
		Sprite[] collectionEmptyAtlas2 = Resources.LoadAll<Sprite> ("Images/Art/cats/cats_store_empty_2");
		
		//First set
		CatCollectionImages.Add (1, fullAtlas.Where ((x) => x.name == "cats_store_1").First ());
		CatCollectionImages.Add (2, fullAtlas.Where ((x) => x.name == "cats_store_2").First ());
		CatCollectionImages.Add (3, fullAtlas.Where ((x) => x.name == "cats_store_3").First ());
		CatCollectionImages.Add (4, fullAtlas.Where ((x) => x.name == "cats_store_4").First ());
		CatCollectionImages.Add (5, fullAtlas.Where ((x) => x.name == "cats_store_5").First ());
		CatCollectionImages.Add (6, fullAtlas.Where ((x) => x.name == "cats_store_6").First ());
		CatCollectionImages.Add (7, fullAtlas.Where ((x) => x.name == "cats_store_7").First ());
		CatCollectionImages.Add (8, fullAtlas.Where ((x) => x.name == "cats_store_8").First ());
		CatCollectionImages.Add (9, fullAtlas.Where ((x) => x.name == "cats_store_9").First ());
		CatCollectionImages.Add (10, fullAtlas.Where ((x) => x.name == "cats_store_10").First ());
		CatCollectionImages.Add (11, fullAtlas.Where ((x) => x.name == "cats_store_11").First ());
		CatCollectionImages.Add (12, fullAtlas.Where ((x) => x.name == "cats_store_12").First ());
		CatCollectionImages.Add (13, fullAtlas.Where ((x) => x.name == "cats_store_13").First ());
		CatCollectionImages.Add (14, fullAtlas.Where ((x) => x.name == "cats_store_14").First ());
		CatCollectionImages.Add (15, fullAtlas.Where ((x) => x.name == "cats_store_15").First ());
		CatCollectionImages.Add (16, fullAtlas.Where ((x) => x.name == "cats_store_16").First ());
		CatCollectionImages.Add (17, fullAtlas.Where ((x) => x.name == "cats_store_17").First ());
		CatCollectionImages.Add (18, fullAtlas.Where ((x) => x.name == "cats_store_18").First ());
		CatCollectionImages.Add (19, fullAtlas.Where ((x) => x.name == "cats_store_19").First ());
		CatCollectionImages.Add (20, fullAtlas.Where ((x) => x.name == "cats_store_20").First ());
		CatCollectionImages.Add (21, fullAtlas.Where ((x) => x.name == "cats_store_21").First ());
		CatCollectionImages.Add (22, fullAtlas.Where ((x) => x.name == "cats_store_22").First ());
		CatCollectionImages.Add (23, fullAtlas.Where ((x) => x.name == "cats_store_23").First ());
		CatCollectionImages.Add (24, fullAtlas.Where ((x) => x.name == "cats_store_24").First ());
		CatCollectionImages.Add (25, fullAtlas.Where ((x) => x.name == "cats_store_25").First ());
		//Second Set
		//10.10
		CatCollectionImages.Add (26, fullAtlas1.Where ((x) => x.name == "cats_store_1_26").First ());
		CatCollectionImages.Add (27, fullAtlas1.Where ((x) => x.name == "cats_store_1_27").First ());
		CatCollectionImages.Add (28, fullAtlas1.Where ((x) => x.name == "cats_store_1_28").First ());
		CatCollectionImages.Add (29, fullAtlas1.Where ((x) => x.name == "cats_store_1_29").First ());
		CatCollectionImages.Add (30, fullAtlas1.Where ((x) => x.name == "cats_store_1_30").First ());
		CatCollectionImages.Add (31, fullAtlas1.Where ((x) => x.name == "cats_store_1_31").First ());
		CatCollectionImages.Add (32, fullAtlas1.Where ((x) => x.name == "cats_store_1_32").First ());
		CatCollectionImages.Add (33, fullAtlas1.Where ((x) => x.name == "cats_store_1_33").First ());
		CatCollectionImages.Add (34, fullAtlas1.Where ((x) => x.name == "cats_store_1_34").First ());
		CatCollectionImages.Add (35, fullAtlas1.Where ((x) => x.name == "cats_store_1_35").First ());
		CatCollectionImages.Add (36, fullAtlas1.Where ((x) => x.name == "cats_store_1_36").First ());
		CatCollectionImages.Add (37, fullAtlas1.Where ((x) => x.name == "cats_store_1_37").First ());
		CatCollectionImages.Add (38, fullAtlas1.Where ((x) => x.name == "cats_store_1_38").First ());
		CatCollectionImages.Add (39, fullAtlas1.Where ((x) => x.name == "cats_store_1_39").First ());
		CatCollectionImages.Add (40, fullAtlas1.Where ((x) => x.name == "cats_store_1_40").First ());
		CatCollectionImages.Add (41, fullAtlas1.Where ((x) => x.name == "cats_store_1_41").First ());
		CatCollectionImages.Add (42, fullAtlas1.Where ((x) => x.name == "cats_store_1_42").First ());
		CatCollectionImages.Add (43, fullAtlas1.Where ((x) => x.name == "cats_store_1_43").First ());
		// For id 44 the slice name ends in 45, so here the suffix is not the id; the same naming
		// holds for id 44 in the empty-image and CatImages tables below.
		CatCollectionImages.Add (44, fullAtlas1.Where ((x) => x.name == "cats_store_1_45").First ());
		//Third set
		CatCollectionImages.Add (45, fullAtlas2.Where ((x) => x.name == "cats_store_2_45").First ());
		CatCollectionImages.Add (46, fullAtlas2.Where ((x) => x.name == "cats_store_2_46").First ());
		CatCollectionImages.Add (47, fullAtlas2.Where ((x) => x.name == "cats_store_2_47").First ());
		CatCollectionImages.Add (48, fullAtlas2.Where ((x) => x.name == "cats_store_2_48").First ());
		CatCollectionImages.Add (49, fullAtlas2.Where ((x) => x.name == "cats_store_2_49").First ());
		CatCollectionImages.Add (50, fullAtlas2.Where ((x) => x.name == "cats_store_2_50").First ());
		CatCollectionImages.Add (51, fullAtlas2.Where ((x) => x.name == "cats_store_2_51").First ());
		CatCollectionImages.Add (52, fullAtlas2.Where ((x) => x.name == "cats_store_2_52").First ());
		CatCollectionImages.Add (53, fullAtlas2.Where ((x) => x.name == "cats_store_2_53").First ());
		CatCollectionImages.Add (54, fullAtlas2.Where ((x) => x.name == "cats_store_2_54").First ());
		CatCollectionImages.Add (55, fullAtlas2.Where ((x) => x.name == "cats_store_2_55").First ());
		CatCollectionImages.Add (56, fullAtlas2.Where ((x) => x.name == "cats_store_2_56").First ());
		CatCollectionImages.Add (57, fullAtlas2.Where ((x) => x.name == "cats_store_2_57").First ());
		CatCollectionImages.Add (58, fullAtlas2.Where ((x) => x.name == "cats_store_2_58").First ());
		CatCollectionImages.Add (59, fullAtlas2.Where ((x) => x.name == "cats_store_2_59").First ());
		CatCollectionImages.Add (60, fullAtlas2.Where ((x) => x.name == "cats_store_2_60").First ());
		CatCollectionImages.Add (61, fullAtlas2.Where ((x) => x.name == "cats_store_2_61").First ());
		CatCollectionImages.Add (62, fullAtlas2.Where ((x) => x.name == "cats_store_2_62").First ());
		CatCollectionImages.Add (63, fullAtlas2.Where ((x) => x.name == "cats_store_2_63").First ());
		CatCollectionImages.Add (64, fullAtlas2.Where ((x) => x.name == "cats_store_2_64").First ());
		
		// Ids without their own silhouette reuse the slice cats_store_empty_1 from the first empty
		// atlas, so changing that one slice changes many cats at once.
		CatCollectionEmptyImages.Add (1, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Red cat
		CatCollectionEmptyImages.Add (2, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_2").First ());//Street cat
		CatCollectionEmptyImages.Add (3, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Colored cat 
		CatCollectionEmptyImages.Add (4, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Black&White cat
		CatCollectionEmptyImages.Add (5, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Grey cat 
		CatCollectionEmptyImages.Add (6, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Black cat
		CatCollectionEmptyImages.Add (7, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_7").First ());//Ninja kitty
		CatCollectionEmptyImages.Add (8, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Sea kitty
		CatCollectionEmptyImages.Add (9, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Seamese cat
		CatCollectionEmptyImages.Add (10, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_10").First ());//Pirate kitty 
		CatCollectionEmptyImages.Add (11, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_11").First ());//Dangerous cat 
		CatCollectionEmptyImages.Add (12, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_12").First ());//Cake the cat
		CatCollectionEmptyImages.Add (13, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Small cat
		CatCollectionEmptyImages.Add (14, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Crying cat 1.3
		CatCollectionEmptyImages.Add (15, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_15").First ());//Seacat 1.2
		CatCollectionEmptyImages.Add (16, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_16").First ());//Grumpy cat 1.17
		CatCollectionEmptyImages.Add (17, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_17").First ());//Pig cat 1.1
		CatCollectionEmptyImages.Add (18, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_18").First ());//Ninja cat 1.17
		CatCollectionEmptyImages.Add (19, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_19").First ());//Lucky cat 1.27
		CatCollectionEmptyImages.Add (20, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_20").First ());//Pirate cat 0.97
		CatCollectionEmptyImages.Add (21, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Sceptic cat 1.2 A
		CatCollectionEmptyImages.Add (22, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_22").First ());//Beach cat 1.02 A
		CatCollectionEmptyImages.Add (23, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_23").First ());//Captain cat 1.15 A
		CatCollectionEmptyImages.Add (24, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_24").First ());//Catpool 1.1 A
		CatCollectionEmptyImages.Add (25, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_25").First ());//Unicorn cat
		CatCollectionEmptyImages.Add (26, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());//Pandacat
		CatCollectionEmptyImages.Add (27, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		// From here the ids with their own art draw from the second or third empty atlas, while
		// the rest fall back to cats_store_empty_1.
		CatCollectionEmptyImages.Add (28, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_28").First ());
		CatCollectionEmptyImages.Add (29, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_29").First ());
		CatCollectionEmptyImages.Add (30, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_30").First ());
		CatCollectionEmptyImages.Add (31, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_31").First ());
		CatCollectionEmptyImages.Add (32, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_32").First ());
		CatCollectionEmptyImages.Add (33, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		CatCollectionEmptyImages.Add (34, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		CatCollectionEmptyImages.Add (35, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_35").First ());
		CatCollectionEmptyImages.Add (36, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		CatCollectionEmptyImages.Add (37, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		CatCollectionEmptyImages.Add (38, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		CatCollectionEmptyImages.Add (39, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_39").First ());
		CatCollectionEmptyImages.Add (40, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_40").First ());
		CatCollectionEmptyImages.Add (41, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_41").First ());
		CatCollectionEmptyImages.Add (42, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_42").First ());
		CatCollectionEmptyImages.Add (43, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_43").First ());
		CatCollectionEmptyImages.Add (44, collectionEmptyAtlas1.Where ((x) => x.name == "cats_store_empty_1_45").First ());
		CatCollectionEmptyImages.Add (45, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_45").First ());
		CatCollectionEmptyImages.Add (46, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_46").First ());
		CatCollectionEmptyImages.Add (47, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_47").First ());
		CatCollectionEmptyImages.Add (48, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_48").First ());
		CatCollectionEmptyImages.Add (49, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_49").First ());
		CatCollectionEmptyImages.Add (50, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_50").First ());
		CatCollectionEmptyImages.Add (51, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_51").First ());
		CatCollectionEmptyImages.Add (52, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_52").First ());
		CatCollectionEmptyImages.Add (53, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_53").First ());
		CatCollectionEmptyImages.Add (54, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_54").First ());
		// Ids 55 and 60 fall back to the shared cats_store_empty_1 instead of a slice from the
		// third atlas.
		CatCollectionEmptyImages.Add (55, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		CatCollectionEmptyImages.Add (56, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_56").First ());
		CatCollectionEmptyImages.Add (57, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_57").First ());
		CatCollectionEmptyImages.Add (58, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_58").First ());
		CatCollectionEmptyImages.Add (59, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_59").First ());
		CatCollectionEmptyImages.Add (60, collectionEmptyAtlas.Where ((x) => x.name == "cats_store_empty_1").First ());
		CatCollectionEmptyImages.Add (61, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_61").First ());
		CatCollectionEmptyImages.Add (62, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_62").First ());
		CatCollectionEmptyImages.Add (63, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_63").First ());
		CatCollectionEmptyImages.Add (64, collectionEmptyAtlas2.Where ((x) => x.name == "cats_store_empty_2_64").First ());
		//CatImages
		CatImages.Add (-1, (Resources.Load<Sprite> ("Images/ui/ball_with_cat")));//Empty cat
		// The collection sprites use the prefixes cats_, cats_1_ and cats_2_, split over the same
		// id ranges as the store atlases.
		CatImages.Add (1, collectionAtlas.Where ((x) => x.name == "cats_1").First ());//Red cat+++++
		CatImages.Add (2, collectionAtlas.Where ((x) => x.name == "cats_2").First ());//Street cat+++++
		CatImages.Add (3, collectionAtlas.Where ((x) => x.name == "cats_3").First ());//Colored cat
		CatImages.Add (4, collectionAtlas.Where ((x) => x.name == "cats_4").First ());//Black&White cat
		CatImages.Add (5, collectionAtlas.Where ((x) => x.name == "cats_5").First ());//Grey cat+++++
		CatImages.Add (6, collectionAtlas.Where ((x) => x.name == "cats_6").First ());//Black cat+++++
		CatImages.Add (7, collectionAtlas.Where ((x) => x.name == "cats_7").First ());//Ninja kitty++++
		CatImages.Add (8, collectionAtlas.Where ((x) => x.name == "cats_8").First ());//Sea kitty+++++
		CatImages.Add (9, collectionAtlas.Where ((x) => x.name == "cats_9").First ());//Seamese cat
		CatImages.Add (10, collectionAtlas.Where ((x) => x.name == "cats_10").First ());//Pirate kitty +++++
		CatImages.Add (11, collectionAtlas.Where ((x) => x.name == "cats_11").First ());//Dangerous cat ++++
		CatImages.Add (12, collectionAtlas.Where ((x) => x.name == "cats_12").First ());//Cake the cat++++
		CatImages.Add (13, collectionAtlas.Where ((x) => x.name == "cats_13").First ());//Small cat++++
		CatImages.Add (14, collectionAtlas.Where ((x) => x.name == "cats_14").First ());//Crying cat 1.3+++++
		CatImages.Add (15, collectionAtlas.Where ((x) => x.name == "cats_15").First ());//Seacat 1.2+++++
		CatImages.Add (16, collectionAtlas.Where ((x) => x.name == "cats_16").First ());//Grumpy cat 1.17+++++
		CatImages.Add (17, collectionAtlas.Where ((x) => x.name == "cats_17").First ());//Pig cat 1.1+++++
		CatImages.Add (18, collectionAtlas.Where ((x) => x.name == "cats_18").First ());//Ninja cat 1.17+++++
		CatImages.Add (19, collectionAtlas.Where ((x) => x.name == "cats_19").First ());//Lucky cat 1.27++++
		CatImages.Add (20, collectionAtlas.Where ((x) => x.name == "cats_20").First ());//Pirate cat 0.97+++++
		CatImages.Add (21, collectionAtlas.Where ((x) => x.name == "cats_21").First ());//Sceptic cat 1.2 A
		CatImages.Add (22, collectionAtlas.Where ((x) => x.name == "cats_22").First ());//Beach cat 1.02 A+++++
		CatImages.Add (23, collectionAtlas.Where ((x) => x.name == "cats_23").First ());//Captain cat 1.15 A
		CatImages.Add (24, collectionAtlas.Where ((x) => x.name == "cats_24").First ());//Catpool 1.1 A+++++
		CatImages.Add (25, collectionAtlas.Where ((x) => x.name == "cats_25").First ());//Unicorn cat+++++
		CatImages.Add (26, collectionAtlas1.Where ((x) => x.name == "cats_1_26").First ());//Pandacat+++++
		CatImages.Add (27, collectionAtlas1.Where ((x) => x.name == "cats_1_27").First ());//Bowcat+++++
		CatImages.Add (28, collectionAtlas1.Where ((x) => x.name == "cats_1_28").First ());//Bluecat+++++
		CatImages.Add (29, collectionAtlas1.Where ((x) => x.name == "cats_1_29").First ());//Japacat
		CatImages.Add (30, collectionAtlas1.Where ((x) => x.name == "cats_1_30").First ());//Fishchu+++++
		CatImages.Add (31, collectionAtlas1.Where ((x) => x.name == "cats_1_31").First ());//Donutcat+++++
		CatImages.Add (32, collectionAtlas1.Where ((x) => x.name == "cats_1_32").First ());//Meowcat+++++
		CatImages.Add (33, collectionAtlas1.Where ((x) => x.name == "cats_1_33").First ());//Pikacat+
		CatImages.Add (34, collectionAtlas1.Where ((x) => x.name == "cats_1_34").First ());//Halloweencat+++++
		CatImages.Add (35, collectionAtlas1.Where ((x) => x.name == "cats_1_35").First ());//KittenAsh+++++
		CatImages.Add (36, collectionAtlas1.Where ((x) => x.name == "cats_1_36").First ());//BlackDot++
		CatImages.Add (37, collectionAtlas1.Where ((x) => x.name == "cats_1_37").First ());//Tigercat
		CatImages.Add (38, collectionAtlas1.Where ((x) => x.name == "cats_1_38").First ());//Pinkpanther
		CatImages.Add (39, collectionAtlas1.Where ((x) => x.name == "cats_1_39").First ());//Heavyeater
		CatImages.Add (40, collectionAtlas1.Where ((x) => x.name == "cats_1_40").First ());//Fill++++
		CatImages.Add (41, collectionAtlas1.Where ((x) => x.name == "cats_1_41").First ());//Bill+++++
		CatImages.Add (42, collectionAtlas1.Where ((x) => x.name == "cats_1_42").First ());//Fairycat+++
		CatImages.Add (43, collectionAtlas1.Where ((x) => x.name == "cats_1_43").First ());//Alohacat+++++
		CatImages.Add (44, collectionAtlas1.Where ((x) => x.name == "cats_1_45").First ());//Yobacat+++++
		CatImages.Add (45, collectionAtlas2.Where ((x) => x.name == "cats_2_45").First ());//Katberry+++
		CatImages.Add (46, collectionAtlas2.Where ((x) => x.name == "cats_2_46").First ());//hot-dogcat+++++
		CatImages.Add (47, collectionAtlas2.Where ((x) => x.name == "cats_2_47").First ());//Hulkitten+++++
		CatImages.Add (48, collectionAtlas2.Where ((x) => x.name == "cats_2_48").First ());//Demoncat+++++
		CatImages.Add (49, collectionAtlas2.Where ((x) => x.name == "cats_2_49").First ());//Bigfish+++++
		CatImages.Add (50, collectionAtlas2.Where ((x) => x.name == "cats_2_50").First ());//Puding++++
		CatImages.Add (51, collectionAtlas2.Where ((x) => x.name == "cats_2_51").First ());//Catana+++++
		CatImages.Add (52, collectionAtlas2.Where ((x) => x.name == "cats_2_52").First ());//Witchcat+++++
		CatImages.Add (53, collectionAtlas2.Where ((x) => x.name == "cats_2_53").First ());//Batcat+++++
		CatImages.Add (54, collectionAtlas2.Where ((x) => x.name == "cats_2_54").First ());//Purreyqueen+++++
		CatImages.Add (55, collectionAtlas2.Where ((x) => x.name == "cats_2_55").First ());//Amurcat++
		CatImages.Add (56, collectionAtlas2.Where ((x) => x.name == "cats_2_56").First ());//Fatcat+++++
		CatImages.Add (57, collectionAtlas2.Where ((x) => x.name == "cats_2_57").First ());//Pajama+++++
		CatImages.Add (58, collectionAtlas2.Where ((x) => x.name == "cats_2_58").First ());//Luna+++++
		CatImages.Add (59, collectionAtlas2.Where ((x) => x.name == "cats_2_59").First ());//Cosmocat+++++
		CatImages.Add (60, collectionAtlas2.Where ((x) => x.name == "cats_2_60").First ());//Hiroscat+
		CatImages.Add (61, collectionAtlas2.Where ((x) => x.name == "cats_2_61").First ());//Catson+++++
		CatImages.Add (62, collectionAtlas2.Where ((x) => x.name == "cats_2_62").First ());//Sherlockcat
		CatImages.Add (63, collectionAtlas2.Where ((x) => x.name == "cats_2_63").First ());//Dracocat+++++
		CatImages.Add (64, collectionAtlas2.Where ((x) => x.name == "cats_2_64").First ());//Harry cat+++++
		
		//Achievements
		Sprite[] achieveimages = Resources.LoadAll<Sprite> ("Images/Art/achievs/achievs_1");
		AchievementImages.Add (1, achieveimages.Where ((x) => x.name == "achievs_1_1").First ());
		AchievementImages.Add (2, achieveimages.Where ((x) => x.name == "achievs_1_2").First ());
		AchievementImages.Add (3, achieveimages.Where ((x) => x.name == "achievs_1_3").First ());
		AchievementImages.Add (4, achieveimages.Where ((x) => x.name == "achievs_1_4").First ());
		AchievementImages.Add (5, achieveimages.Where ((x) => x.name == "achievs_1_5").First ());
		AchievementImages.Add (6, achieveimages.Where ((x) => x.name == "achievs_1_6").First ());
		AchievementImages.Add (7, achieveimages.Where ((x) => x.name == "achievs_1_7").First ());
		AchievementImages.Add (8, achieveimages.Where ((x) => x.name == "achievs_1_8").First ());
		AchievementImages.Add (9, achieveimages.Where ((x) => x.name == "achievs_1_9").First ());
		AchievementImages.Add (10, achieveimages.Where ((x) => x.name == "achievs_1_10").First ());
		AchievementImages.Add (11, achieveimages.Where ((x) => x.name == "achievs_1_11").First ());
		AchievementImages.Add (12, achieveimages.Where ((x) => x.name == "achievs_1_12").First ());
		AchievementImages.Add (13, achieveimages.Where ((x) => x.name == "achievs_1_13").First ());
		AchievementImages.Add (14, achieveimages.Where ((x) => x.name == "achievs_1_14").First ());
		AchievementImages.Add (15, achieveimages.Where ((x) => x.name == "achievs_1_15").First ());
		
		// The wool shop sprite is loaded again below as the UIImages entry for ballTag.
		BallImages.Add (BallType.WOOL, Resources.Load<Sprite> ("Images/shop/ball1_1"));
		BallImages.Add (BallType.SILVER, Resources.Load<Sprite> ("Images/shop/ball2_1"));
		BallImages.Add (BallType.GOLD, Resources.Load<Sprite> ("Images/shop/ball3_1"));
		
		// Icons 1 to 5 load from separate files, and a missing file leaves a null entry.
		DailyQuestImage.Add (1, Resources.Load<Sprite> ("Images/daily/icon_1"));
		DailyQuestImage.Add (2, Resources.Load<Sprite> ("Images/daily/icon_2"));
		DailyQuestImage.Add (3, Resources.Load<Sprite> ("Images/daily/icon_3"));
		DailyQuestImage.Add (4, Resources.Load<Sprite> ("Images/daily/icon_4"));
		DailyQuestImage.Add (5, Resources.Load<Sprite> ("Images/daily/icon_5"));
		
		// Win and lose tags plus item icons are keyed by _define constants; the free-coins entries
		// use literal string keys.
		UIImages.Add (_define.wonGameImage, Resources.Load<Sprite> ("Images/ui/tag_win"));
		UIImages.Add (_define.lostGameImage, Resources.Load<Sprite> ("Images/ui/tag_lose"));
		UIImages.Add (_define.ballTag, Resources.Load<Sprite> ("Images/shop/ball1_1"));
		UIImages.Add (_define.moneyTag, Resources.Load<Sprite> ("Images/map/location_coins"));
		UIImages.Add (_define.lureTag, Resources.Load<Sprite> ("Images/ui/food"));
		// Each light or dark pair is two versions of one button or icon, so callers choose the key
		// according to the state they show.
		UIImages.Add ("free_btn_light", Resources.Load<Sprite> ("Images/shop/b_free_coins"));
		UIImages.Add ("free_btn_dark", Resources.Load<Sprite> ("Images/shop/b_free_coins_inactive"));
		UIImages.Add ("free_coin_light", Resources.Load<Sprite> ("Images/shop/free_coin_icon"));
		UIImages.Add ("free_coin_dark", Resources.Load<Sprite> ("Images/shop/free_coin_icon_inactive"));
		UIImages.Add ("free_field_light", Resources.Load<Sprite> ("Images/ui/b_free_coins"));
		UIImages.Add ("free_field_dark", Resources.Load<Sprite> ("Images/ui/b_free_coins_inactive"));
		
		// Entry 0 is the fallback picture with no matching prize; the others use prize ids.
		PrizeImages.Add (0, Resources.Load<Sprite> ("Images/fortune_wheel/unknown"));//default image
		PrizeImages.Add (1, Resources.Load<Sprite> ("Images/fortune_wheel/ball1"));
		// Prizes of the same kind share one file: ids 1 to 3 the first ball picture, and 8 to 10
		// the coins picture.
		PrizeImages.Add (2, Resources.Load<Sprite> ("Images/fortune_wheel/ball1"));
		PrizeImages.Add (3, Resources.Load<Sprite> ("Images/fortune_wheel/ball1"));
		PrizeImages.Add (4, Resources.Load<Sprite> ("Images/fortune_wheel/ball2"));
		PrizeImages.Add (5, Resources.Load<Sprite> ("Images/fortune_wheel/ball3"));
		PrizeImages.Add (6, Resources.Load<Sprite> ("Images/fortune_wheel/tickets"));
		PrizeImages.Add (7, Resources.Load<Sprite> ("Images/fortune_wheel/food"));
		PrizeImages.Add (8, Resources.Load<Sprite> ("Images/fortune_wheel/coins"));
		PrizeImages.Add (9, Resources.Load<Sprite> ("Images/fortune_wheel/coins"));
		PrizeImages.Add (10, Resources.Load<Sprite> ("Images/fortune_wheel/coins"));
	}

	/// <summary>
	/// Four map item prefabs keyed by tag constants; a missing prefab path stores null without an
	/// error.
	/// </summary>
	private static void LoadPrefab ()
	{
		Prefab.Add (_define.catTag, Resources.Load<GameObject> ("Prefab/CatPrefab"));
		Prefab.Add (_define.ballTag, Resources.Load<GameObject> ("Prefab/BallPrefab"));
		Prefab.Add (_define.moneyTag, Resources.Load<GameObject> ("Prefab/MoneyPrefab"));
		Prefab.Add (_define.lureTag, Resources.Load<GameObject> ("Prefab/LurePrefab"));
	}

	/*Метод загружает материалы карты*/
	private static void LoadMaterial ()
	{
		// Keys are plain strings, so callers must use exactly these four names.
		MapMaterial.Add ("Map", Resources.Load<Material> ("Textures/Material/Map/Map"));
		MapMaterial.Add ("Road", Resources.Load<Material> ("Textures/Material/Map/Road"));
		MapMaterial.Add ("Building", Resources.Load<Material> ("Textures/Material/Map/Building"));
		MapMaterial.Add ("Water", Resources.Load<Material> ("Textures/Material/Map/Water"));
	}

	#endregion
	#region Method

	/// <summary>
	/// Fills AchieveColors with one colour string per key 1 to 15, matching the AchievementImages
	/// keys; each is hex RGBA text with a leading #.
	/// </summary>
	private static void LoadUtils ()
	{
		AchieveColors.Add (1, "#FEC833FF");//Yellow
		AchieveColors.Add (2, "#073679FF");//Blue
		AchieveColors.Add (3, "#720C28FF");//Dark Red
		// Keys 4 and 5 hold the same colour string.
		AchieveColors.Add (4, "#402831FF");//Black
		AchieveColors.Add (5, "#402831FF");//Black
		AchieveColors.Add (6, "#FFE04BFF");//Yellow
		AchieveColors.Add (7, "#8AD309FF");//green
		AchieveColors.Add (8, "#59B203FF");//Green
		AchieveColors.Add (9, "#C83329FF");//Red
		AchieveColors.Add (10, "#5C2C82FF");//Dark violet
		AchieveColors.Add (11, "#C1D800FF");//Lime
		AchieveColors.Add (12, "#f4e5b0FF");//Light Yellow
		AchieveColors.Add (13, "#9ba462FF");//Light Green
		AchieveColors.Add (14, "#4d2e10FF");//Brown
		AchieveColors.Add (15, "#a3f4f6FF");//Light Blue
	}

	#endregion
}
