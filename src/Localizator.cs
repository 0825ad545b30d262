/*
 * Serves every user-visible string in the game, plus two localized button sprites, from in-memory
 * tables keyed first by language and then by a text key, cat id, rarity, achievement id or quest
 * id. All tables are static fields built once, when the class is first touched, so sprites are
 * loaded and composed strings are fixed at that moment. Every getter reads the shared
 * activeLanguage field, so whatever sets it decides the language of all later lookups. The getters
 * never throw on an unknown language or key: the text getters return an empty string, and the
 * sprite getter returns null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Static lookup class with no instance state; callers set activeLanguage and then call the Get
/// methods, each of which indexes one of the nested dictionaries below.
/// </summary>
public static class Localizator
{
	/// <summary>
	/// Shared by all getters and read again on every call, so changing it switches every later
	/// lookup at once. If it holds a Language value that has no entry in a table, that table's
	/// getter falls into its catch and returns an empty string or null.
	/// </summary>
	public static Language activeLanguage;

	/// <summary>
	/// Maps language, then key, to display text. Keys must be unique within each inner dictionary,
	/// because the collection initializer calls Add, and a duplicate would throw while the type
	/// initializes and make every member of the class unusable. The two language tables do not hold
	/// the same key set: "no_stars", "no_level" and "go" exist only under RU, so under EN they come
	/// back empty. The plain "no_gps", "no_internet" and "no_gps_internet" keys exist only under
	/// EN.
	/// </summary>
	private static Dictionary<Language, Dictionary<string, string>> _localizedTexts = new Dictionary<Language, Dictionary<string, string>>() {

		{ Language.RU, new Dictionary<string, string>() {
				{ "play",	"ИГРАТЬ" },
				{ "ad",	"ОТКЛЮЧЕНИЕ РЕКЛАМЫ" },
				{ "restore",	"ВОССТАНОВИТЬ ПОКУПКИ" },
				{ "buy_ad",	"ВЫ ХОТИТЕ ОТКЛЮЧИТЬ РЕКЛАМУ" },
				{ "more_games",	"БОЛЬШЕ ИГР" },
				{ "no_stars", "Недостаточно звезд"},
				{ "no_level","Этот уровень недоступен, хотите открыть его?"},
				{ "go","Вперед!"},
				{ "no_inet","ПРОВЕРЬТЕ СВОЕ ИНТЕРНЕТ-СОЕДИНЕНИЕ"},
				{ "reward","НАГРАДА"},
				{ "get_reward","ПОЛУЧИТЬ НАГРАДУ"},
				{ "loading","ИЩЕМ КОТИКОВ"},
				{ "catch_cat","КОТИК ПОЙМАН"},
				{ "lost_cat","КОТИК УДРАЛ"},
				{ "single_wool_ball","ОБЫЧНЫЙ КЛУБОК"},
				{ "many_wool_balls","ОБЫЧНЫЕ КЛУБКИ"},
				{ "one_ball","ОБЫЧНЫЙ КЛУБОК"},
				{ "ten_ball","10 ОБЫЧНЫХ КЛУБКОВ"},
				{ "fifty_ball","50 ОБЫЧНЫХ КЛУБКОВ"},
				{ "single_silver_ball","СЕРЕБРЯНЫЙ КЛУБОК"},
				{ "many_silver_balls","СЕРЕБРЯНЫЕ КЛУБКИ"},
				{ "one_silver_ball","СЕРЕБРЯНЫЙ КЛУБОК\nЭФФЕКТИВНОСТЬ БОЛЬШЕ НА 50%"},
				{ "ten_silver_ball","10 СЕРЕБРЯНЫХ КЛУБКОВ"},
				{ "fifty_silver_ball","50 СЕРЕБРЯНЫХ КЛУБКОВ"},
				{ "single_gold_ball","ЗОЛОТОЙ КЛУБОК"},
				{ "many_gold_balls","ЗОЛОТЫЕ КЛУБКИ"},
				{ "one_golden_ball","ЗОЛОТОЙ КЛУБОК\n100% ГАРАНТИРОВАНО ПОПАДАНИЕ"},
				{ "ten_golden_ball","5 ЗОЛОТЫХ КЛУБКОВ"},
				{ "fifty_golden_ball","25 ЗОЛОТЫХ КЛУБКОВ"},
				{ "many_coins","ЛАПКОМОНЕТЫ"},
				{ "coins_small","500 ЛАПКОМОНЕТ"},
				{ "coins_midle","2000 ЛАПКОМОНЕТ"},
				{ "coins_large","10000 ЛАПКОМОНЕТ"},
				{ "single_lure","ОБЫЧНАЯ ПРИМАНКА"},
				{ "many_lures","ОБЫЧНЫЕ ПРИМАНКИ"},
				{ "lure_1","ПРОСТАЯ ПРИМАНКА ДЛЯ КОТИКОВ. ДЕЙСТВУЕТ 2 МИНУТЫ" },
				{ "lure_10","10 ПРОСТЫХ ПРИМАНОК"},
				{ "lure_50","50 ПРОСТЫХ ПРИМАНОК"},
				{ "single_ticket","СЧАСТЛИВЫЙ БИЛЕТ"},
				{ "many_tickets","СЧАСТЛИВЫЕ БИЛЕТЫ"},
				{ "ticket_5","СЧАСТЛИВЫЙ БИЛЕТ. ПОТРАТЬТЕ ЕГО ДЛЯ ИГРЫ В ЛОТЕРЕЮ"},
				{ "ticket_30","30 СЧАСТЛИВЫХ БИЛЕТОВ"},
				{ "ticket_100","100 СЧАСТЛИВЫХ БИЛЕТОВ"},
				{ "no_gps"+ _define.androidCode, "ДЛЯ ИГРЫ НУЖНО ВКЛЮЧИТЬ GPS"},
				{ "no_internet"+ _define.androidCode,"ДЛЯ ИГРЫ НУЖНО ВКЛЮЧИТЬ ИНТЕРНЕТ"},
				{ "no_gps_internet"+ _define.androidCode, "ДЛЯ ИГРЫ НУЖНО ВКЛЮЧИТЬ GPS И ИНТЕРНЕТ"},
				{ "turn_on"+ _define.androidCode,"ВКЛЮЧИТЬ"},
				{ "no_gps"+ _define.iOSCode, "ВКЛЮЧИТЕ GPS"},
				{ "no_internet"+ _define.iOSCode,"ВКЛЮЧИТЕ ИНТЕРНЕТ"},
				{ "no_gps_internet"+ _define.iOSCode, "ВКЛЮЧИТЕ GPS И ИНТЕРНЕТ"},
				{ "turn_on"+ _define.iOSCode,"ПРОВЕРИТЬ"},
				{ "no_coins","НЕДОСТАТОЧНО МОНЕТ ДЛЯ ПОКУПКИ, ХОТИТЕ ПРИОБРЕСТИ?"},
				{"coming_soon", "ДОСТУПНО С 5 УРОВНЯ"},
				{"cat_1", "Мяу-Мяу!"},
				{"cat_2", "Мурр"},
				{"cat_3", "Ха-Ха!"},
				{"cat_4", "Не поймаешь"},
				{"cat_5", "Хочу сосиски!"},
				{"cat_6", "А рыба есть?"},
				{"cat_7", "Поцарапаю!!"},
				{"cat_8", "Что принес?"},
				{"cat_9", "Погладь меня!"},
				{"cat_10", "Промазал"},
				{"miss", "Мимо!"},
				{"map_1", "Раскидываем монеты..."},
				{"map_2", "Раскидываем клубки..."},
				{"map_3", "Ищем когтеточку..."},
				{"map_4", "Воруем сосиски..."},
				{"map_5", "Рассаживаем котов..."},
				{"map_6", "Гладим котов..."},
				{"map_7", "Ищем единокота..."},
				{"map_8", "Слушаем муррчание..."},
				{"map_9", "Покупаем корм..."},
				{"map_10", "Точим когти о мебель..."},
				{"show_ad", "ХОТИТЕ ПОСМОТРЕТЬ ВИДЕО И ПОЛУЧИТЬ " + _define.freeMoneyReward.ToString() + " МОНЕТ?"},
				{"my_cats", "МОИ КОТИКИ"},
				{"lose_game_xp", "ПОПЫТАЙТЕСЬ СНОВА"},
				{"win_game_xp", "ОПЫТА"},
				{"level", "УРОВЕНЬ"},
				{"lvl_up_header", "ПОЗДРАВЛЯЕМ"},
				{"lvl_up_title", "НОВЫЙ УРОВЕНЬ!"},
				{"detail_cat_count", "ТАКИХ КОТИКОВ У ВАС:"},
				{"free_coins", "БЕСПЛАТНЫЕ МОНЕТЫ"},
				{"buy_balls", "5 КЛУБКОВ"},
				{"splash_1", "Не забудь\nвключить\nинтернет!"},
				{"splash_2", "Он нужен\nдля игры!"},
				{"splash_3", "И не забудь\nвключить\nGPS!"},
				{"splash_4", "Чтобы\nнайти\nменя!"},
				{"share", "Игра GO Cats! Ходить по городу и ловить котов!\n#gamedev #indiedev #selrarel #gocats" },
				{"common_cat", "Рядом с вами гуляет кот!"},
				{"rare_cat", "Рядом с вами гуляет редкий кот!"},
				{"epic_cat", "Рядом с вами гуляет очень редкий кот!"},
				{"legend_cat", "Рядом с вами гуляет неуловимый кот!"},
				{"app_name", "Игра GO Cats! Ходить по городу и ловить котов!"},
				{"menu_watch_ad", "за просмотр рекламы"},
				{"menu_watch_ad_in", "ДОСТУПНО ЧЕРЕЗ "},
				{"menu_watch_ad_title", "БЕСПЛАТНЫЕ МОНЕТЫ"},
				{"player_menu_watch_ad_in", "ОСТАЛОСЬ "},
				{"player_menu_watch_ad_title", "ПОЛУЧИТЬ БЕСПЛАТНЫЕ МОНЕТЫ!"},
				{"achieve_detail_title", "НОВОЕ ДОСТИЖЕНИЕ"},
				{"achieve_detail_reward", "НАГРАДА"},
				{"achieve_panel_title", "ДОСТИЖЕНИЯ"},
				{"ach_completed", "ЗАВЕРШЕНО"},
				{"achieve_stub", "ДОСТУПНО С УРОВНЯ 5"},
				{"daily_quest", "ЗАДАНИЯ"},
				{"daily_quest_title", "НОВОЕ ЗАДАНИЕ"},
				{"daily_quest_param", "НЕОБХОДИМО"},
				{"daily_quest_stub", "ДОСТУПНО С УРОВНЯ 3"},
				{"quest_get_reward", "ЗАБРАТЬ НАГРАДУ"},
				{"quest_time_progress", "ОСТАЛОСЬ ВРЕМЕНИ"},
				{"quest_value_progress", "ОСТАЛОСЬ ВЫПОЛНИТЬ"},
				{"fin_tutorial", "ТЕПЕРЬ НАЙДИ ВСЕХ КОТЯТ! ВЫХОДИ НА УЛИЦУ И ЛОВИ КОТИКОВ В СВОЕМ ГОРОДЕ"},
				{"not_available_cats", "БОЛЬШЕ КОТЯТ НА УРОВНЕ "},
				{"no_available_quests", "СЛЕДУЮЩЕЕ ЗАДАНИЕ ЧЕРЕЗ "},
				{"lure_window", "ИСПОЛЬЗУЙТЕ КОРМ, ЧТОБЫ ПРИМАНИТЬ КОТИКОВ"},
				{"lure_add_title", "УПС!"},
				{"lure_add_text", "У ВАС НЕДОСТАТОЧНО ТАКИХ ПРЕДМЕТОВ.\nХОТИТЕ ПЕРЕЙТИ В МАГАЗИН ДЛЯ ПОКУПКИ?"},
				{"watch_ad_fail","НЕ УДАЛОСЬ ЗАГРУЗИТЬ ВИДЕО, ПРОВЕРЬТЕ СОЕДИНЕНИЕ И ПОПЫТАЙТЕСЬ СНОВА"},
				{"title_balls","КЛУБКИ"},
				{"title_coins","МОНЕТЫ"},
				{"title_lures","ПРИМАНКИ"},
				{"title_tickets","СЧАСТЛИВЫЕ БИЛЕТЫ"},
				{"prize_window_title","ПОЗДРАВЛЯЕМ"},
				{"prize_window_text","ВЫ ВЫИГРАЛИ:"},
				{"fortune_title", "КОЛЕСО ФОРТУНЫ"},
				{"free_tickets", "БЕСПЛАТНЫЕ БИЛЕТИКИ!"},
				{"tickets_add_text", "У ВАС НЕДОСТАТОЧНО ТАКИХ ПРЕДМЕТОВ.\nХОТИТЕ ПЕРЕЙТИ В МАГАЗИН ДЛЯ ПОКУПКИ?"},
			}},

		{ Language.EN, new Dictionary<string, string>() {
				{ "play",	"PLAY" },
				{ "ad",	"TURN OFF AD" },
				{ "restore",	"RESTORE PURCHASES" },
				{ "buy_ad",	"DO YOU WANT TURN OFF AD" },
				{ "more_games",	"MORE GAMES" },
				{ "no_inet", "CHECK YOUR INTERNET CONNECTION"},
				{ "reward", "YOUR REWARD"},
				{ "get_reward","GET REWARD"},
				{ "loading","FIND CATS"},
				{ "catch_cat","CAT CATCHED"},
				{ "lost_cat","CAT LOST"},
				{ "single_wool_ball","WOOL BALL"},
				{ "many_wool_balls","WOOL BALLS"},
				{ "one_ball","WOOL BALL"},
				{ "ten_ball","10 WOOL BALLS"},
				{ "fifty_ball","50 WOOL BALLS"},
				{ "single_silver_ball","SILVER BALL"},
				{ "many_silver_balls","SILVER BALLS"},
				{ "one_silver_ball","1 SILVER BALL\nEFFICIENCY MORE THAN 50%"},
				{ "ten_silver_ball","10 SILVER BALLS"},
				{ "fifty_silver_ball","50 SILVER BALLS"},
				{ "single_gold_ball","GOLDEN BALL"},
				{ "many_gold_balls","GOLDEN BALLS"},
				{ "one_golden_ball","1 GOLDEN BALLS\n100% HIT GUARANTEED!"},
				{ "ten_golden_ball","5 GOLDEN BALSS"},
				{ "fifty_golden_ball","25 GOLDEN BALLS"},
				{ "many_coins","COINS"},
				{ "coins_small","500 COINS"},
				{ "coins_midle","2000 COINS"},
				{ "coins_large","10000 COINS"},
				{ "single_lure","SIMPLE LURE"},
				{ "many_lures","SIMPLE LURES"},
				{ "lure_1","FOOD LURES CATS\nEXPIRATION TIME 2 MINUTES"},
				{ "lure_10","10 FOOD LURES CATS"},
				{ "lure_50","50 FOOD LURES CATS"},
				{ "single_ticket","LUCKY TICKET"},
				{ "many_tickets","LUCKY TICKETS"},
				{ "ticket_5","LUCKY TICKET. USED TO PLAY IN WHEEL OF FORTUNE"},
				{ "ticket_30","30 LUCKY TICKETS"},
				{ "ticket_100","100 LUCKY TICKETS"},
				{ "no_gps", "TURN ON GPS TO PLAY THE GAME"},
				{ "no_internet","TURN ON INTERNET TO PLAY THE GAME"},
				{ "no_gps_internet", "TURN ON GPS AND INTERNET TO PLAY THE GAME"},
				{ "no_coins","YOU DON'T HAVE ENOUGH MONEY, DO YOU WANNA BUY COINS?"},
				{ "no_gps"+ _define.androidCode, "TURN ON GPS TO PLAY THE GAME"},
				{ "no_internet"+ _define.androidCode,"TURN ON INTERNET TO PLAY THE GAME"},
				{ "no_gps_internet"+ _define.androidCode, "TURN ON GPS AND INTERNET TO PLAY THE GAME"},
				{ "turn_on"+ _define.androidCode,"TURN ON"},
				{ "no_gps"+ _define.iOSCode, "TURN ON GPS"},
				{ "no_internet"+ _define.iOSCode,"TURN ON INTERNET"},
				{ "no_gps_internet"+ _define.iOSCode, "TURN ON GPS AND INTERNET"},
				{ "turn_on"+ _define.iOSCode,"TRY AGAIN"},
				{ "coming_soon", "AVAILABLE SINCE LEVEL 5"},
				{"cat_1", "Meow-Meow!"},
				{"cat_2", "Purrr"},
				{"cat_3", "Ha-Ha!"},
				{"cat_4", "Get away"},
				{"cat_5", "I want sausages!"},
				{"cat_6", "Give me a fish!"},
				{"cat_7", "I'll scratch!!"},
				{"cat_8", "It's for me?"},
				{"cat_9", "Stroke me!"},
				{"cat_10", "You missed"},
				{"miss", "Missed!"},
				{"map_1", "Throw the coins..."},
				{"map_2", "Throw the balls..."},
				{"map_3", "Looking for scratcher..."},
				{"map_4", "Steal the sausages..."},
				{"map_5", "Place the cats..."},
				{"map_6", "Caress the cats..."},
				{"map_7", "Find a unicorn cat..."},
				{"map_8", "Hear a purr-purr.."},
				{"map_9", "Buy a catfood..."},
				{"map_10", "Sharp claws at the furniture..."},
				{"show_ad", "DO YOU WANNA SHOW VIDEO AD AND TAKE " + _define.freeMoneyReward.ToString() + " COINS?"},
				{"my_cats", "MY CATS"},
				{"lose_game_xp", "SORRY, TRY AGAIN"},
				{"win_game_xp", "POINTS"},
				{"level", "LEVEL"},
				{"lvl_up_header", "CONGRATULATIONS"},
				{"lvl_up_title", "NEW LEVEL!"},
				{"detail_cat_count", "QUANTITY OF THIS CAT:"},
				{"free_coins", "FREE COINS"},
				{"buy_balls", "BUY 5 BALLS"},
				{"splash_1", "Don't forget\nturn on\ninternet!"},
				{"splash_2", "It needs\nfor the game!"},
				{"splash_3", "And don't forget\nturn on\nGPS!"},
				{"splash_4", "To find\nme!"},
				{"share", "Game GO Cats! Walk around town and catch the cats!\n#gamedev #indiedev #selrarel #gocats" },
				{"common_cat", "Next to you is walking a cat!"},
				{"rare_cat", "Next to you is walking a rare cat!"},
				{"epic_cat", "Next to you is walking a very rare cat!"},
				{"legend_cat", "Next to you is walking a elusive cat!"},
				{"app_name", "Game GO Cats! Walk around town and catch the cats!"},
				{"menu_watch_ad", "FOR AD WATCHING"},
				{"menu_watch_ad_in", "AVAILABLE THROUGH "},
				{"menu_watch_ad_title", "FREE COINS"},
				{"player_menu_watch_ad_in", "AVAILABLE THROUGH "},
				{"player_menu_watch_ad_title", "GET FREE COINS!"},
				{"achieve_detail_title", "NEW ACHIEVMENT"},
				{"achieve_detail_reward", "REWARD"},
				{"achieve_panel_title", "ACHIEVMENTS"},
				{"ach_completed", "COMPLETED"},
				{"achieve_stub", "AVAILABLE SINCE LEVEL 5"},
				{"daily_quest", "DAILY QUESTS"},
				{"daily_quest_title", "NEW DAILY QUEST"},
				{"daily_quest_param", "NECESSARY COUNT"},
				{"daily_quest_stub", "AVAILABLE SINCE LEVEL 3"},
				{"quest_get_reward", "GET REWARD"},
				{"quest_time_progress", "TIME LEFT"},
				{"quest_value_progress", "ITEMS LEFT"},
				{"fin_tutorial", "LET'S FIND ALL CATS! TAKE YOUR PHONE, WALK AND CATCH ALL THE CATS IN THE CITY"},
				{"not_available_cats", "MORE CATS SINCE LEVEL "},
				{"no_available_quests", "NEXT DAILY QUEST AFTER "},
				{"lure_window", "USE FOOD TO LURE CATS"},
				{"lure_add_title", "OOOPS!"},
				{"lure_add_text", "YOU DON'T HAVE ENOUGH LURES.\nDO YOU WANNA GO TO THE SHOP AND BY IT?"},
				{"watch_ad_fail","SORRY, VIDEO DOESN'T LOADED, PLEASE CHECK YOUR INTERNET CONNECTION AND TRY AGAIN"},
				{"title_balls","BALLS"},
				{"title_coins","COINS"},
				{"title_lures","LURES"},
				{"title_tickets","LUCKY TICKETS"},
				{"prize_window_title","CONGRATULATIONS"},
				{"prize_window_text","YOU WON:"},
				{"fortune_title", "WHEEL OF FORTUNE"},
				{"free_tickets", "GET FREE TICKETS!"},
				{"tickets_add_text", "YOU DON'T HAVE ENOUGH TICKETS.\nDO YOU WANNA GO TO THE SHOP AND BY IT?"},
			}},

	};
	/// <summary>
	/// Returns the text for key in the active language by two chained indexer lookups: first the
	/// language table, then the key. A missing language or key raises KeyNotFoundException, which
	/// is swallowed, so the caller gets an empty string. For example, GetTextValue("play") gives
	/// "PLAY" under EN, and GetTextValue("unknown") gives "" in either language.
	/// </summary>
	public static string GetTextValue(string key)
	{
		// Starting at string.Empty means a failed lookup falls through the catch and returns ""
		// rather than null.
		string val = string.Empty;
		try
		{
			// Platform-specific messages are stored under composite keys, such as "no_gps" +
			// _define.androidCode. Callers must build the key the same way, or this lookup fails
			// and yields "".
			val = _localizedTexts[activeLanguage][key];
		}
		catch (Exception e)
		{
		}
		// A null key also ends here with "", because the dictionary's ArgumentNullException is
		// caught like any other exception.
		return val;
	}

	/// <summary>
	/// Cat display names by language and numeric cat id. Both languages cover ids 0 through 64 with
	/// no gaps. Id 0 holds the name shown for a cat not yet revealed.
	/// </summary>
	private static Dictionary<Language, Dictionary<int, string>> _localizedCats = new Dictionary<Language, Dictionary<int, string>>() {
		{ Language.RU, new Dictionary<int, string>() {
				{0, "НЕИЗВЕСТНЫЙ"},
				{1, "РЫЖИК"},
				{2, "БРОДЯГА"},
				{3, "НАИВНЯХА"},
				{4, "ЧЕРНЫЙ БЕЛЬ"},
				{5, "СЕРЫЙ"},
				{6, "НОЧНОЙ ВОРИШКА"},
				{7, "НИНДЗЯ КОТИК"},
				{8, "МОРЯЧОК"},
				{9, "СИАМЕЦ"},
				{10, "РАЗБОЙНИК"},
				{11, "КОТ СО ШРАМОМ"},
				{12, "ПЯТНАШКА"},
				{13, "МИЛАХА"},
				{14, "ПЕЧАЛЬКА"},
				{15, "КОРАБЕЛЬНЫЙ КОТ"},
				{16, "ХМУРНЯШ"},
				{17, "КОТОСВИН"},
				{18, "СИНОБИ КОТ"},
				{19, "ВЕЗУНЧИК"},
				{20, "КОТ СИЛЬВЕР"},
				{21, "СКЕПТЯРА"},
				{22, "ПЛЯЖНАЯ КИСКА"},
				{23, "КАПИТАН КОТ"},
				{24, "ДЭДМУР"},
				{25, "ЕДИНОРОЖЕК"},
				{26, "ПАНДОЧКА"},
				{27, "КОТ С БАНТОМ"},
				{28, "СИНИЙ КОТ"},
				{29, "КОТОРО"},
				{30, "РЫБАЧУ"},
				{31, "ПОНЧИК"},
				{32, "ЗЛОЙ МЯУ"},
				{33, "ПИКАКОТ"},
				{34, "ФЛЮРОКОТ"},
				{35, "КОТЕНОК ЭШ"},
				{36, "ПАНТЕРКА"},
				{37, "ТИГРА"},
				{38, "РОЗОВЫЙ КОТ"},
				{39, "СОСИСКИН"},
				{40, "КОТ ДОУ"},
				{41, "КОТИК МОНО"},
				{42, "КОТОФЕЙ"},
				{43, "КРОШКА АЛОХА"},
				{44, "КОШКА ЮБА"},
				{45, "КЛУБНИЧКА"},
				{46, "ХОТДОЖЕК"},
				{47, "ХАЛКИН"},
				{48, "ДЕМОНЕНОК"},
				{49, "БОЛЬШАЯ РЫБА"},
				{50, "ПУДИНГ"},
				{51, "КОТАНА"},
				{52, "ЧАРОДЕЙКА"},
				{53, "БЭТКОТ"},
				{54, "МУРЛИ КВИНН"},
				{55, "АМУР"},
				{56, "ПУХЛЯШ"},
				{57, "КОТ В ПИЖАМЕ"},
				{58, "ЛУНА"},
				{59, "КОСМОКОТ"},
				{60, "ЗЕФИРКА"},
				{61, "ДОКТОР КАТСОН"},
				{62, "ШЕРЛОК КОТ"},
				{63, "ДРАКОКОТ"},
				{64, "ГАРРИ КОТТЕР"},
			}},
		{ Language.EN, new Dictionary<int, string>() {
				{0, "HIDDEN CAT"},
				{1, "RED CAT"},
				{2, "STREET CAT"},
				{3, "SILLY CAT"},
				{4, "B&W CAT"},
				{5, "GREY CAT"},
				{6, "BLACK CAT"},
				{7, "NINJA CAT"},
				{8, "SAILOR CAT"},
				{9, "SIAMESE CAT"},
				{10, "ROGUE CAT"},
				{11, "SCARCAT"},
				{12, "SPOTTED CAT"},
				{13, "LITTLE CAT"},
				{14, "CRYING CAT"},
				{15, "SEACAT"},
				{16, "GRUMPY CAT"},
				{17, "THE PIG CAT"},
				{18, "SHINOBI CAT"},
				{19, "LUCKY CAT"},
				{20, "PIRATE CAT"},
				{21, "SCEPTIC CAT"},
				{22, "BEACH CAT"},
				{23, "CAPTAIN CAT"},
				{24, "DEADPURR"},
				{25, "UNICORN CAT"},
				{26, "PANDA CAT"},
				{27, "CAT WITH BOW"},
				{28, "BLUE CAT"},
				{29, "CATORO"},
				{30, "FISHCHU"},
				{31, "DONUT CAT"},
				{32, "ANGRY MEOW"},
				{33, "PIKACAT"},
				{34, "X-RAY CAT"},
				{35, "KITTEN ASH"},
				{36, "PANTHER"},
				{37, "TIGER CAT"},
				{38, "PINK CAT"},
				{39, "HEAVYEATER"},
				{40, "CAT DOE"},
				{41, "MONO CAT"},
				{42, "FAIRYCAT"},
				{43, "ALOHA CAT"},
				{44, "YUBA CAT"},
				{45, "CATBERRY"},
				{46, "HOT-CAT"},
				{47, "HULKKITTEN"},
				{48, "DEVIL CAT"},
				{49, "BIG FISH"},
				{50, "PUDDIN"},
				{51, "CATANA"},
				{52, "WITCH CAT"},
				{53, "BATCAT"},
				{54, "PURRLEY QUEEN"},
				{55, "CAT IN LOVE"},
				{56, "FAT CAT"},
				{57, "CAT IN PAJAMA"},
				{58, "MOONCAT"},
				{59, "SPACE CAT"},
				{60, "HIRO'S CAT"},
				{61, "DR. CATSON"},
				{62, "SHERLOCK CAT"},
				{63, "DRACOCAT"},
				{64, "HARRY CATTER"},
			}},

	};

	/// <summary>
	/// Returns the localized name for cat id using the same pattern as GetTextValue. Any id outside
	/// 0..64, such as -1 or 65, or an unmapped language, gives "" instead of throwing. Under RU,
	/// for example, id 1 yields the name stored at key 1 of the RU table.
	/// </summary>
	public static string GetCatName(int id)
	{
		// Empty string is the fallback result whenever the lookup below throws.
		string val = string.Empty;
		try
		{
			val = _localizedCats[activeLanguage][id];
		}
		catch (Exception e)
		{
		}
		return val;
	}

	/// <summary>
	/// Rarity labels by language. Only the four Rarity members listed here have text.
	/// </summary>
	private static Dictionary<Language, Dictionary<Rarity, string>> _localizedRarity = new Dictionary<Language, Dictionary<Rarity, string>>() {
		{ Language.RU, new Dictionary<Rarity, string>() {
				{Rarity.COMMON, "ОБЫЧНЫЙ"},
				{Rarity.RARE, "РЕДКИЙ"},
				{Rarity.EPIC, "ОЧЕНЬ РЕДКИЙ"},
				{Rarity.LEGENDARY, "НЕУЛОВИМЫЙ"},
			}},
		{ Language.EN, new Dictionary<Rarity, string>() {
				{Rarity.COMMON, "BASE"},
				{Rarity.RARE, "RARE"},
				{Rarity.EPIC, "VERY RARE"},
				{Rarity.LEGENDARY, "ELUSIVE"},
			}},
	};

	/// <summary>
	/// Looks up the label for the given rarity in the active language. A Rarity value not listed in
	/// the table, such as one cast from an out-of-range int, is caught and returns "".
	/// </summary>
	public static string GetRarityText(Rarity type)
	{
		string val = string.Empty;
		try
		{
			val = _localizedRarity[activeLanguage][type];
		}
		catch (Exception e)
		{
		}
		return val;
	}

	/// <summary>
	/// Each Resources.Load call here runs during static initialization, on the first access to any
	/// Localizator member, and loads the sprites for both languages whichever one is active.
	/// Resources.Load gives null when no asset exists at the path, so a stored entry can itself be
	/// null. Unity API calls must run on the main thread, so the class should first be touched from
	/// there.
	/// </summary>
	private static Dictionary<Language, Dictionary<string, Sprite>> _localizedSprites = new Dictionary<Language, Dictionary<string, Sprite>>() {
		{ Language.RU, new Dictionary<string, Sprite>(){
				{"play_btn", Resources.Load<Sprite>("Image/btn_start_ru")},
				{"more_games_btn", Resources.Load<Sprite>("Image/btn_more_games_ru")},
			}},
		{ Language.EN, new Dictionary<string, Sprite>(){
				{"play_btn", Resources.Load<Sprite>("Image/btn_start")},
				{"more_games_btn", Resources.Load<Sprite>("Image/btn_more_games")},
			}},
	};

	/// <summary>
	/// Unlike the text getters, this returns null both for an unknown language or key and for a
	/// sprite that failed to load. Callers must null-check before assigning the result to an Image
	/// or SpriteRenderer.
	/// </summary>
	public static Sprite GetSpriteValue(string key)
	{
		try
		{
			// Returns straight from inside the try, so there is no local default. A successful
			// lookup returns the stored reference, which may still be null.
			return _localizedSprites[activeLanguage][key];
		}
		catch (Exception e)
		{
			// Any exception from either indexer, including a null key, becomes a null result.
			return null;
		}
	}

	/// <summary>
	/// Achievement titles by language and achievement id. Both languages cover ids 0 through 15,
	/// with 0 as the unknown placeholder. Ids match those of _localizedAchivesText, so a title and
	/// its description share one id.
	/// </summary>
	private static Dictionary<Language, Dictionary<int, string>> _localizedAchiveNames = new Dictionary<Language, Dictionary<int, string>>() {
		{ Language.RU, new Dictionary<int, string>() {
				{0, "НЕИЗВЕСТНО"},
				{1, "ПЕРВОЕ ЗОЛОТО"},
				{2, "ПЕРВОЕ СЕРЕБРО"},
				{3, "А МОГ БЫТЬ ШАРФИК..."},
				{4, "А МОГ БЫТЬ СВИТЕР..."},
				{5, "МНОГО СВИТЕРОВ"},
				{6, "КОТЕЙКА"},
				{7, "ЭТО ЦЕЛАЯ КОЛЛЕКЦИЯ!"},
				{8, "НЕ ОСТАНАВЛИВАЙСЯ!.."},
				{9, "СНАЙПЕР"},
				{10, "ВИРОТУОЗ"},
				{11, "НЕВЕРОЯТНЫЙ"},
				{12, "ЛЮБИТЕЛЬ"},
				{13, "ИССЛЕДОВАТЕЛЬ"},
				{14, "ПУТЕШЕСТВЕННИК"},
				{15, "НЕУДЕРЖИМЫЙ"},
			}},
		{ Language.EN, new Dictionary<int, string>() {
				{0, "UNKNOWN"},
				{1, "THE FIRST GOLD!"},
				{2, "THE FIRST SILVER!"},
				{3, "A SCHARF CAN BE"},
				{4, "COULD BE A SWEATER"},
				{5, "TOO MUCH SWEATERS"},
				{6, "KITTY!"},
				{7, "IT'S THE WHOLE COLLECTION!"},
				{8, "DON'T STOP!.."},
				{9, "SNIPER"},
				{10, "VIRTUOSO"},
				{11, "INCREDIBLE"},
				{12, "NEWBIE"},
				{13, "RESEARCHER"},
				{14, "TRAVELER"},
				{15, "IRREPRESSIBLE"},
			}},
	};

	/// <summary>
	/// Returns the title for achievement id in the active language, or "" when the id is outside
	/// 0..15 or the language has no table. Pair it with GetAchiveText using the same id to show
	/// title and requirement together.
	/// </summary>
	public static string GetAchiveName(int id)
	{
		string val = string.Empty;
		try
		{
			val = _localizedAchiveNames[activeLanguage][id];
		}
		catch (Exception e)
		{
		}
		return val;
	}

	/// <summary>
	/// Achievement requirement descriptions, keyed by the same ids as the titles above. The numbers
	/// appear only inside the text; nothing in this class checks progress against them.
	/// </summary>
	private static Dictionary<Language, Dictionary<int, string>> _localizedAchivesText = new Dictionary<Language, Dictionary<int, string>>
	{
		{ Language.RU, new Dictionary<int, string>() {
				{0, "Неизвестно"},
				{1, "Используйте золотой клубок"},
				{2, "Используйте серебряный клубок"},
				{3, "Потратьте 30 клубков"},
				{4, "Потратьте 500 клубков"},
				{5, "Потратьте 2000 клубков"},
				{6, "Поймайте кота"},
				{7, "Поймайте 40 котов"},
				{8, "Поймайте 200 котов"},
				{9, "Поймайте котика с первого раза"},
				{10, "Поймайте котика с 10го раза"},
				{11, "Изловите 50 котиков зa день"},
				{12, "Пройдите 10 км"},
				{13, "Пройдите 100 км"},
				{14, "Пройдите 500 км"},
				{15, "Пройдите 20 км за день"},
			}},
		{ Language.EN, new Dictionary<int, string>() {
				{0, "Unknown"},
				{1, "Use the golden ball"},
				{2, "Use the silver ball"},
				{3, "Spend 30 any balls"},
				{4, "Spend 500 any balls"},
				{5, "Spend 2000 any balls"},
				{6, "Catch a cat"},
				{7, "Catch 40 cats"},
				{8, "Catch 200 cats"},
				{9, "Catch a cat with first attempt"},
				{10, "Catch a cat with 10th attempt"},
				{11, "Catch 50 cats per one day"},
				{12, "Pass 10 km"},
				{13, "Pass 100 km"},
				{14, "Pass 500 km"},
				{15, "Pass 20 km per one day"},
			}},
	};

	/// <summary>
	/// Same lookup-and-swallow pattern as GetAchiveName, but it reads the description table. An id
	/// with a title but no description, or the reverse, would give an empty string for the missing
	/// half.
	/// </summary>
	public static string GetAchiveText(int id)
	{
		string val = string.Empty;
		try
		{
			val = _localizedAchivesText[activeLanguage][id];
		}
		catch (Exception e)
		{
		}
		return val;
	}

	/// <summary>
	/// Daily quest names by language and quest id. Entries are written in the order 0, 2, 3, 1, 4,
	/// 5, but Dictionary lookup is by key, so this order has no effect on results. Ids 0 through 5
	/// are present in both languages.
	/// </summary>
	private static Dictionary<Language, Dictionary<int, string>> _localizedDailyQuestNames = new Dictionary<Language, Dictionary<int, string>>
	{
		{ Language.RU, new Dictionary<int, string>() {
				{0, "Неизвестно"},
				{2, "СОБЕРИ КЛУБКИ"},
				{3, "СОБЕРИ МОНЕТЫ"},
				{1, "ПОТРАТЬ КЛУБКИ"},
				{4, "ИЗЛОВИ КОТИКОВ"},
				{5, "ПРОЙДИ ДИСТАНЦИЮ"},
			}},
		{ Language.EN, new Dictionary<int, string>() {
				{0, "Unknown"},
				{2, "COLLECT BALLS"},
				{3, "COLLECT COINS"},
				{1, "SPEND BALLS"},
				{4, "CATCH CATS"},
				{5, "WALK"},
			}},
	};

	/// <summary>
	/// Returns the daily quest name for id in the active language. It reads the quest table even
	/// though the name echoes GetTextValue, so a text key such as "daily_quest" will not work here.
	/// Any id outside 0..5 returns "".
	/// </summary>
	public static string GetQuestText(int id)
	{
		string val = string.Empty;
		try
		{
			val = _localizedDailyQuestNames[activeLanguage][id];
		}
		catch (Exception e)
		{
		}
		return val;
	}
}
