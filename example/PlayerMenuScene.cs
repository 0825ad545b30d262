// The PlayerMenu scene, as its scene file would hold it.
using System.Linq;
using CatMenu;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildPlayerMenu()
    {
        GameObject root = Make("PlayerMenuController", null, typeof(PlayerMenuController));
        Services(root);
        Make("AchievmentManager", root, typeof(AchievmentManager));
        PlayerMenuViewController view = Make("PlayerMenuViewController", null, typeof(PlayerMenuViewController)).GetComponent<PlayerMenuViewController>();
        GameObject canvas = Make("Canvas", null);
        Set(view, "playerMoneyText", Label(canvas, "money", ""));
        PlayerBallInfoBar balls = Make("balls", canvas, typeof(RectTransform), typeof(PlayerBallInfoBar)).GetComponent<PlayerBallInfoBar>();
        Set(balls, "woolBallValue", Label(balls.gameObject, "wool_balls", ""));
        Set(balls, "silverBallValue", Label(balls.gameObject, "silver_balls", ""));
        Set(balls, "goldenBallValue", Label(balls.gameObject, "gold_balls", ""));
        Set(view, "ballInfoBar", balls);

        GameObject menu = Panel(canvas, "menu");
        ButtonTo(menu, "store", view.StoreButtonClick);
        ButtonTo(menu, "collection", view.CollectionButtonClick);
        ButtonTo(menu, "achievements", view.AchieveButtonClick);
        ButtonTo(menu, "daily_quests", view.OnDailyQuestButtonClick);
        ButtonTo(menu, "wheel", view.WheelFortuneButtonClick);
        ButtonTo(menu, "vk_group", view.OnVkGroupButtonClick);
        ButtonTo(menu, "free_coins", view.GetFreeCoinsButtonClick);
        ButtonTo(menu, "back", view.BackButtonClick);
        Set(view, "soundButton", Switch(menu, "sound"));
        view.menuPanel = menu;

        GameObject store = Panel(canvas, "store");
        ButtonTo(store, "store_back", view.ShowMenuPanel);
        FreeCoinsPlayerUI freeCoins = Make("free_coins_ui", store, typeof(RectTransform), typeof(FreeCoinsPlayerUI)).GetComponent<FreeCoinsPlayerUI>();
        foreach (string id in StaticData.PurchasesId.Values)
        {
            string product = id;
            Button item = ButtonTo(store, product, () => ShopController.GetInstance().MakePurchase(product));
            Localized(item.gameObject, product + "_name", product);
            if (product == _define.freeCoinsId)
                Set(freeCoins, "freeMoneyButton", item.gameObject.AddComponent<FreeMoneyButton>());
        }
        Set(freeCoins, "freeCoinsText", Label(freeCoins.gameObject, "free_coins_text", ""));
        view.storePanel = store;

        view.collectionPanel = BuildCollection(canvas, view);
        view.achievePanel = BuildAchievements(canvas, view);
        view.dailyQuestPanel = BuildDailyQuests(canvas, view);

        GameObject wheelPanel = Panel(canvas, "wheel_panel");
        ButtonTo(wheelPanel, "wheel_back", view.ShowMenuPanel);
        WheelOfFortune wheel = Make("wheel_of_fortune", wheelPanel, typeof(RectTransform), typeof(WheelOfFortune)).GetComponent<WheelOfFortune>();
        wheel.maxSpeed = 12f;
        Set(wheel, "itemIcons", Enumerable.Range(1, 8).Select(i => Picture(wheel.gameObject, "slot_" + i)).ToArray());
        WheelOfFortunePanel fortune = wheelPanel.AddComponent<WheelOfFortunePanel>();
        Set(fortune, "wheel", wheel);
        Set(fortune, "startButton", ButtonTo(wheelPanel, "spin", fortune.Play));
        ButtonTo(wheelPanel, "free_tickets", fortune.GetFreeTicketsButtonClick);
        Set(fortune, "ticketsCount", Label(wheelPanel, "tickets", ""));
        view.wheelOfFortunePanel = wheelPanel;
        Set(view, "fortunePanel", fortune);

        GameObject tint = Make("tint", canvas, typeof(RectTransform), typeof(Image));
        tint.SetActive(false);
        view.tintPanel = tint;
        view.comingSoonDialog = Alert(canvas, "coming_soon", null);
        view.enoughMoneyDialog = Alert(canvas, "no_coins", "no_coins");
        view.showAdDialog = Alert(canvas, "show_ad", "show_ad");
        view.notAdWindow = Alert(canvas, "no_ad", "watch_ad_fail");
        view.addTicketsDialog = Alert(canvas, "add_tickets", "tickets_add_text");
        view.shopItemDetailDialog = Window(canvas, "item_detail");

        view.catDetailDialog = Window(canvas, "cat_detail");
        view.catDetailDialog.transform.GetChild(0).GetComponent<Button>().onClick.AddListener(view.SetCatCollectionBackButtonActive);
        CatDetailInfoWindow catDetail = view.catDetailDialog.gameObject.AddComponent<CatDetailInfoWindow>();
        Set(catDetail, "catNameText", Label(catDetail.gameObject, "cat_detail_name", ""));
        Set(catDetail, "catImage", Picture(catDetail.gameObject, "cat_detail_image"));
        Set(catDetail, "rarityText", Label(catDetail.gameObject, "cat_detail_rarity", ""));
        Set(catDetail, "quanityText", Label(catDetail.gameObject, "cat_detail_count", ""));
        Set(view, "catDetailInfo", catDetail);

        AchieveDetailWindow achieveDetail = Window(canvas, "achieve_detail").gameObject.AddComponent<AchieveDetailWindow>();
        Set(achieveDetail, "achNameText", Label(achieveDetail.gameObject, "achieve_detail_name", ""));
        Set(achieveDetail, "achImage", Picture(achieveDetail.gameObject, "achieve_detail_image"));
        Set(achieveDetail, "achProgress", Slider(achieveDetail.gameObject, "achieve_detail_progress"));
        Set(achieveDetail, "achDescrText", Label(achieveDetail.gameObject, "achieve_detail_text", ""));
        Set(achieveDetail, "progressText", Label(achieveDetail.gameObject, "achieve_detail_count", ""));
        Set(view, "achDetailInfo", achieveDetail);

        // The prize window: its image, its amount and the get-reward button.
        AlertDialog prizeDialog = Make("prize_window", canvas, typeof(RectTransform), typeof(AlertDialog)).GetComponent<AlertDialog>();
        prizeDialog.gameObject.SetActive(false);
        PrizeDetailWindow prize = prizeDialog.gameObject.AddComponent<PrizeDetailWindow>();
        Set(prize, "prizeImage", Picture(prize.gameObject, "prize_image"));
        Set(prize, "quantityText", Label(prize.gameObject, "prize_quantity", ""));
        Button getReward = ButtonTo(prize.gameObject, "get_reward", fortune.GetReward);
        getReward.onClick.AddListener(view.UpdatePlayerInfo);
        getReward.onClick.AddListener(prizeDialog.Hide);
        Set(prize, "getRewardButton", getReward);
        Set(view, "prizeDetailWindow", prize);
    }

    static GameObject BuildCollection(GameObject canvas, PlayerMenuViewController view)
    {
        GameObject panel = Panel(canvas, "collection_panel");
        Set(view, "catCollectionBackButton", ButtonTo(panel, "collection_back", view.ShowMenuPanel).gameObject);
        Set(view, "allCatsCountInfoLabel", Label(panel, "cats_count", ""));
        CatCollectionPanel collection = panel.AddComponent<CatCollectionPanel>();
        collection.cellSize = new Vector2(200, 250);
        collection.rowSize = 3;
        RectTransform content = Make("collection_content", panel, typeof(RectTransform)).GetComponent<RectTransform>();
        Set(collection, "playerCatsContent", content);
        GameObject notAvailable = Make("not_available_cats", panel, typeof(RectTransform));
        Set(collection, "notAvailableCatsLabel", notAvailable);
        Set(collection, "notAvailableCatsText", Label(notAvailable, "not_available_cats_text", ""));
        for (int id = 1; id <= 64; id++)
        {
            CatCollectionElement cell = Make("cat_" + id, content.gameObject, typeof(RectTransform), typeof(Image), typeof(Button), typeof(CatCollectionElement)).GetComponent<CatCollectionElement>();
            cell.catID = id;
            Text name = Label(cell.gameObject, "cat_" + id + "_name", "");
            name.gameObject.AddComponent<ColoredSwitchText>();
            Set(cell, "catName", name);
            Set(cell, "catsCount", Label(cell.gameObject, "cat_" + id + "_count", ""));
        }
        return panel;
    }

    static GameObject BuildAchievements(GameObject canvas, PlayerMenuViewController view)
    {
        GameObject panel = Panel(canvas, "achievements_panel");
        ButtonTo(panel, "achievements_back", view.ShowMenuPanel);
        AchivePanel achievements = panel.AddComponent<AchivePanel>();
        Set(achievements, "playerAchievs", StaticData.AchieveStore.Select(a =>
        {
            AchievementElement cell = ButtonTo(panel, "achieve_" + a.id, null).gameObject.AddComponent<AchievementElement>();
            cell.achieveId = a.id;
            Set(cell, "achieveImage", cell.GetComponent<Image>());
            Set(cell, "achieveProgress", Slider(cell.gameObject, "achieve_" + a.id + "_progress"));
            return cell;
        }).ToArray());
        return panel;
    }

    static GameObject BuildDailyQuests(GameObject canvas, PlayerMenuViewController view)
    {
        GameObject panel = Panel(canvas, "daily_quests_panel");
        ButtonTo(panel, "daily_quests_back", view.ShowMenuPanel);
        DailyQuestPanel quest = panel.AddComponent<DailyQuestPanel>();
        Set(quest, "questName", Label(panel, "daily_quest_name", ""));
        Set(quest, "questImage", Picture(panel, "daily_quest_image"));
        Set(quest, "progressText", Label(panel, "daily_quest_progress", ""));
        return panel;
    }

    static ImageSlider Slider(GameObject parent, string name)
    {
        ImageSlider slider = Make(name, parent, typeof(RectTransform), typeof(ImageSlider)).GetComponent<ImageSlider>();
        Set(slider, "fillImage", Picture(slider.gameObject, name + "_fill"));
        return slider;
    }
}
