/*
 * Drives the whole program through Host with a scripted list of taps and checks the printed
 * screens of the cat collection, the achievements and the daily quest. Host.Seed presets saved
 * values such as the level and owned cats before Run, which also takes DEVICE_LOCATION. The output
 * is cut at each "> " into screens, and the assertions read index n as the screen printed after
 * the n-th command.
 */
using System.Text.RegularExpressions;
using Xunit;

public class CollectionTests
{
    /// <summary>
    /// Two taps reach the player menu, so the commands after it start at screen 3.
    /// </summary>
    const string ToPlayerMenu = "click play;click player_menu;";
    const string Location = "DEVICE_LOCATION=55.7558,37.6173";

    [Fact]
    public void OwnedCatsOpenTheirDetailOthersAreSilhouettesOrHidden()
    {
        // Owned cats are cat 1 with 1999, cat 12 with 999 and cat 40 with 3. The total on screen
        // is 1999 + 999 + 3 = 3001, while cat 1's count shows shortened as 1k and 999 stays whole.
        string output = new Host().Seed("level=4", "cats=1:1999;12:999;40:3").Run(ToPlayerMenu + "click collection;click cat_1;click cat_2;click cat_detail_close", Location);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("button cat_1 (cats_store_1)", screens[3]);
        Assert.Contains("cat_1_name: RED CAT", screens[3]);
        Assert.Contains("cat_1_count: 1k", screens[3]);
        Assert.Contains("cat_12_count: 999", screens[3]);
        Assert.Contains("button cat_2 (cats_store_empty_2) [off]", screens[3]);
        Assert.Contains("cat_2_name: HIDDEN CAT", screens[3]);
        // Cat 40 is owned but not listed at level 4, and the note says more cats come at level 10.
        Assert.DoesNotContain("cat_40", screens[3]);
        Assert.DoesNotContain("cat_36", screens[3]);
        Assert.Contains("not_available_cats_text: MORE CATS SINCE LEVEL  10", screens[3]);
        Assert.Contains("cats_count: 3001", screens[3]);
        Assert.Contains("button collection_back", screens[3]);

        Assert.Contains("cat_detail_name: RED CAT", screens[4]);
        Assert.Contains("image cat_detail_image (cats_store_1)", screens[4]);
        Assert.Contains("cat_detail_rarity: BASE", screens[4]);
        Assert.Contains("cat_detail_count: 1999", screens[4]);
        Assert.DoesNotContain("button collection_back", screens[4]);
        // The text before the first newline is cut from both screens and the rest must match:
        // tapping cat 2, which is not owned and off, leaves the detail of cat 1 as it was.
        Assert.Equal(screens[4].Substring(screens[4].IndexOf('\n')), screens[5].Substring(screens[5].IndexOf('\n')));
        Assert.Contains("button collection_back", screens[6]);
        // Closing the detail brings back the back button and removes the tint image.
        Assert.DoesNotContain("image tint", screens[6]);
    }

    [Fact]
    public void AchievementsOpenFromLevelFiveWithTheirProgress()
    {
        // The last command sends ShowAchiveDetailWindow with 12 straight to the view controller
        // instead of tapping.
        string output = new Host().Seed("level=5").Run(ToPlayerMenu + "click achievements;click achieve_3;click achieve_detail_close;send PlayerMenuViewController ShowAchiveDetailWindow 12", Location);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("button achieve_11 (achievs_1_11)", screens[3]);
        Assert.Contains("achieve_detail_name: A SCHARF CAN BE", screens[4]);
        Assert.Contains("achieve_detail_text: Spend 30 any balls", screens[4]);
        Assert.Contains("image achieve_detail_image (achievs_1_3)", screens[4]);
        Assert.Contains("achieve_detail_count: 0/30", screens[4]);
        Assert.DoesNotContain("image tint", screens[5]);
        // Achievement 12 shows COMPLETED where achievement 3 showed 0/30.
        Assert.Contains("achieve_detail_count: COMPLETED", screens[6]);
    }

    [Fact]
    public void LevelThreeTakesTheDailyOfferOnceADay()
    {
        // One Host is kept for two runs, so the saved quest_time and the chosen quest are expected
        // to carry over into the second run.
        Host host = new Host().Seed("level=3");
        string first = host.Run("click new_daily_quest_ok;" + ToPlayerMenu + "click daily_quests", Location);
        Match name = Regex.Match(first, "new_daily_quest_name: (.*)");
        Assert.True(name.Success);
        Assert.Contains("daily_quest_name: " + name.Groups[1].Value.Trim(), Host.LastScreen(first));
        // Either of two quests may be offered, so the goal may be 50 or 10.
        Assert.Matches("daily_quest_progress: 0/(50|10)", Host.LastScreen(first));
        Assert.NotNull(host.Pref("quest_time"));

        string later = host.Run(ToPlayerMenu + "click daily_quests", Location);
        Assert.DoesNotContain("new_daily_quest", later);
        Assert.Contains("daily_quest_name: " + name.Groups[1].Value.Trim(), Host.LastScreen(later));

        // Closing the offer instead of accepting it leaves daily quests locked, and at level 2 no
        // offer appears at all.
        string refused = new Host().Seed("level=3").Run("click new_daily_quest_close;" + ToPlayerMenu + "click daily_quests", Location);
        Assert.Contains("coming_soon_text: AVAILABLE SINCE LEVEL 3", Host.LastScreen(refused));
        string levelTwo = new Host().Seed("level=2").Run(ToPlayerMenu + "click daily_quests", Location);
        Assert.DoesNotContain("new_daily_quest", levelTwo);
        Assert.Contains("coming_soon_text: AVAILABLE SINCE LEVEL 3", Host.LastScreen(levelTwo));
    }
}
