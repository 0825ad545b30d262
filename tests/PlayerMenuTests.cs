/*
 * Covers the player menu and its store and wheel panels. Host tests reach the menu through
 * ToPlayerMenu, so screens[1] follows click play, screens[2] is the player menu, and later indexes
 * follow the remaining commands in order. In-process tests share one game and its static
 * StaticData, so they decode counters through Base64Xor and put back any global they change.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Dordevel.Purchasing;
using UnityEngine;
using Xunit;

public class PlayerMenuTests
{
    const string ToPlayerMenu = "click play;click player_menu;";
    const string Location = "DEVICE_LOCATION=55.7558,37.6173";

    [Fact]
    public void PanelsReplaceEachOtherAndLockedOnesShowComingSoon()
    {
        // At level 2, achievements show the level 5 notice and daily quests the level 3 one, each
        // over a tint that closing removes. screens[3] lacks the collection button because the
        // store replaces the menu panel.
        string output = new Host().Seed("level=2", "money=120", "wool_balls=7", "gold_balls=2").Run(ToPlayerMenu +
            "click store;click store_back;click collection;click collection_back;click wheel;click wheel_back;click achievements;click coming_soon_ok;click daily_quests;click coming_soon_close;click back", Location);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("button store\n", screens[2].Replace("\r", ""));
        Assert.Contains("money: 120", screens[2]);
        Assert.Contains("wool_balls: 7", screens[2]);
        Assert.Contains("gold_balls: 2", screens[2]);
        Assert.Contains("button ten_ball", screens[3]);
        Assert.DoesNotContain("button collection", screens[3]);
        Assert.Contains("Analytics: SHOP_VIEW", screens[3]);
        Assert.Contains("button collection_back", screens[5]);
        Assert.Contains("button spin", screens[7]);
        Assert.Contains("coming_soon_text: AVAILABLE SINCE LEVEL 5", screens[9]);
        Assert.Contains("image tint", screens[9]);
        Assert.DoesNotContain("image tint", screens[10]);
        Assert.Contains("coming_soon_text: AVAILABLE SINCE LEVEL 3", screens[11]);
        Assert.DoesNotContain("image tint", screens[12]);
        Assert.Contains("-- Map --", screens[13]);
    }

    [Fact]
    public void CoinItemsTakeCoinsAndMoneyItemsGoToBilling()
    {
        Host host = new Host().Seed("money=100", "wool_balls=30", "free_coins_window=1");
        // The first ten_ball costs 90 coins for 10 wool balls (money 100 to 10, wool 30 to 40).
        // The second cannot be paid for, and its no_coins dialog leads to an unpaid coins_small
        // purchase. free_coins_window=1 makes free coins ask first, so screens[8] is the show_ad
        // dialog, and closing it removes the tint.
        string output = host.Run(ToPlayerMenu + "click store;click ten_ball;click ten_ball;click no_coins_ok;click coins_midle;click free_coins;click show_ad_close", Location);
        Assert.Equal("10", host.Pref("money"));
        Assert.Equal("40", host.Pref("wool_balls"));
        Assert.Contains("money: 10", output);
        Assert.Contains("Billing: buy coins_small: not paid", output);
        Assert.Contains("Billing: buy coins_midle: not paid", output);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("dialog show_ad", screens[8]);
        Assert.DoesNotContain("image tint", screens[9]);
    }

    [Fact]
    public void PaidPurchasesAddEachTypeAndNoAdsTurnsAdsOff()
    {
        InProcess.Open("PlayerMenu");
        PlayerData data = StaticData.playerData;
        int wool = InProcess.Count(data.playerBalls[BallType.WOOL]), gold = InProcess.Count(data.playerBalls[BallType.GOLD]);
        int money = InProcess.Count(StaticData.playerInfo.money), lures = InProcess.Count(data.lureCount), tickets = InProcess.Count(data.luckyTicketCount);
        // Makes Purchaser answer every purchase as paid. The finally block turns this off again so
        // later in-process tests see unpaid purchases.
        Purchaser.GetInsance().AnswerPaidForTest(true);
        try
        {
            foreach (string id in new[] { _define.fiftyGoldenBallId, _define.middleCoinsPackId, _define.lureTenId, _define.ticketMiddlelId, _define.noAdsId })
                ShopController.GetInstance().MakePurchase(id);
        }
        finally
        {
            Purchaser.GetInsance().AnswerPaidForTest(false);
        }
        Assert.Equal(gold + 25, InProcess.Count(data.playerBalls[BallType.GOLD]));
        Assert.Equal(money + 2000, InProcess.Count(StaticData.playerInfo.money));
        Assert.Equal(lures + 10, InProcess.Count(data.lureCount));
        Assert.Equal(tickets + 30, InProcess.Count(data.luckyTicketCount));
        Assert.False(StaticData.availableAd);
        // The no-ads product turns ads off both in memory and in the saved advInitKey.
        Assert.Equal(0, PlayerPrefs.GetInt(_define.advInitKey));

        ShopController.GetInstance().GetFreeBalls();
        Assert.Equal(wool + 5, InProcess.Count(data.playerBalls[BallType.WOOL]));
        // Restores the shared flag for later in-process tests.
        StaticData.availableAd = true;
    }

    [Fact]
    public void StoreFreeCoinsCountDownAndComeBack()
    {
        // A tick of 247 seconds prints as 4:07, and one second of waiting makes it 4:06. While the
        // countdown runs, the button is off and clicking it opens no dialog.
        string output = new Host().Seed("free_money_tick=247").Run(ToPlayerMenu + "click store;click free_coins;wait 1", Location);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("button free_coins (b_free_coins_inactive) [off]", screens[3]);
        Assert.Contains("free_coins_text: AVAILABLE THROUGH  4:07", screens[3]);
        Assert.DoesNotContain("dialog show_ad", output);
        Assert.Contains("free_coins_text: AVAILABLE THROUGH  4:06", screens[5]);

        // A tick of 2 runs out during the two-second wait, which brings back the active button and
        // text.
        string ended = new Host().Seed("free_money_tick=2").Run(ToPlayerMenu + "click store;wait 2", Location);
        Assert.Contains("button free_coins (b_free_coins)\n", Host.LastScreen(ended).Replace("\r", ""));
        Assert.Contains("free_coins_text: GET FREE COINS!", Host.LastScreen(ended));
    }

    [Fact]
    public void EveryWheelPrizeShowsItsWindowAndGivesItsReward()
    {
        InProcess.Open("PlayerMenu");
        CatMenu.PlayerMenuViewController.GetInstance().WheelFortuneButtonClick();
        WheelOfFortunePanel panel = Engine.Find("wheel_panel").GetComponent<WheelOfFortunePanel>();
        UnityEngine.UI.Button start = Engine.Find("spin").GetComponent<UnityEngine.UI.Button>();
        // A fixed seed makes the spins repeatable. The loop stops once 10 distinct
        // image-and-quantity pairs are seen, or after 300 spins, and the final assertion requires
        // all 10.
        Random.InitState(7);
        HashSet<string> seen = new HashSet<string>();
        for (int spin = 0; spin < 300 && seen.Count < 10; spin++)
        {
            // Each spin gets exactly one ticket, which Play spends at once. The spin button stays
            // off until the 12 seconds of the spin have passed.
            StaticData.playerData.luckyTicketCount = Base64Xor.Encode("1");
            panel.Play();
            Assert.Equal(0, InProcess.Count(StaticData.playerData.luckyTicketCount));
            Assert.False(start.interactable);
            Engine.Run(12f);
            Assert.True(start.interactable);
            GameObject window = Engine.Find("prize_window");
            Assert.NotNull(window);
            Assert.Null(Engine.Find("prize_window_ok"));
            Assert.Null(Engine.Find("prize_window_close"));
            string image = Engine.Find("prize_image").GetComponent<UnityEngine.UI.Image>().sprite.name;
            int quantity = int.Parse(Engine.Find("prize_quantity").GetComponent<UnityEngine.UI.Text>().text.Substring(1));
            seen.Add(image + quantity);
            Dictionary<string, string> before = Counters();
            Program.Execute("click get_reward");
            Dictionary<string, string> after = Counters();
            // Maps the prize sprite to the one counter it should raise; any sprite not listed
            // counts as money. Every other counter must stay the same, and the money and wool
            // labels must show the new values.
            string changed = image == "ball1" ? "wool" : image == "ball2" ? "silver" : image == "ball3" ? "gold" : image == "tickets" ? "tickets" : image == "food" ? "lures" : "money";
            foreach (string key in before.Keys)
                Assert.Equal(int.Parse(before[key]) + (key == changed ? quantity : 0), int.Parse(after[key]));
            Assert.Null(Engine.Find("prize_window"));
            Assert.Equal(after["money"], Engine.Find("money").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal(after["wool"], Engine.Find("wool_balls").GetComponent<UnityEngine.UI.Text>().text);
        }
        Assert.Equal(10, seen.Count);
    }

    [Fact]
    public void WithoutTicketsTheStoreIsOfferedAndVideosGiveFreeTickets()
    {
        Host host = new Host().Seed("tickets=0");
        // After the menu: wheel, then spin with no tickets (screens[4], the add_tickets dialog),
        // then its ok to the store (screens[5]), then back and wheel. Last comes free_tickets,
        // whose video gives 1 to 3 tickets and updates the label.
        string output = host.Run(ToPlayerMenu + "click wheel;click spin;click add_tickets_ok;click store_back;click wheel;click free_tickets", Location);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("dialog add_tickets", screens[4]);
        Assert.Contains("button ticket_30", screens[5]);
        Assert.Contains("video rewardedVideoZone shown", screens[8]);
        int tickets = int.Parse(host.Pref("tickets"));
        Assert.InRange(tickets, 1, 3);
        Assert.Contains("tickets: " + tickets, screens[8]);

        string noFill = new Host().Seed("tickets=0").Run(ToPlayerMenu + "click wheel;click free_tickets", Location, "ADS_NO_FILL=1");
        Assert.Contains("dialog no_ad", Host.LastScreen(noFill));
    }

    /// <summary>
    /// Returns each counter decoded as text, so callers parse the values before doing arithmetic.
    /// </summary>
    static Dictionary<string, string> Counters()
    {
        return new Dictionary<string, string>
        {
            { "wool", Base64Xor.Decode(StaticData.playerData.playerBalls[BallType.WOOL]) },
            { "silver", Base64Xor.Decode(StaticData.playerData.playerBalls[BallType.SILVER]) },
            { "gold", Base64Xor.Decode(StaticData.playerData.playerBalls[BallType.GOLD]) },
            { "tickets", Base64Xor.Decode(StaticData.playerData.luckyTicketCount) },
            { "lures", Base64Xor.Decode(StaticData.playerData.lureCount) },
            { "money", Base64Xor.Decode(StaticData.playerInfo.money) },
        };
    }
}
