/*
 * Runs the menu in Host child processes and checks both what it prints and what it writes to the
 * PlayerPrefs file. The tests cover saved settings surviving a restart, the location check and
 * interstitial rhythm on play, the link and exit buttons, the free-coins video, billing replies,
 * ad setup and language. Each new Host gets a prefs file of its own.
 */
using System.IO;
using Xunit;

public class MenuTests
{
    const string Location = "DEVICE_LOCATION=55.7558,37.6173";

    [Fact]
    public void LaterStartReadsBackWhatTheFirstSaved()
    {
        Host host = new Host();
        string first = host.Run("click sound;click free_coins;click free_coins_window_ok;quit");
        Assert.Contains("sound_on: ON", first);
        Assert.Equal("0", host.Pref("sound"));
        Assert.Equal("50", host.Pref("money"));
        // Cats are written as id:count pairs joined by ';', so the second start reads 2 + 3 = 5 as
        // total_cats.
        File.AppendAllText(host.Prefs, "cats=1:2;5:3\n");
        string saved = File.ReadAllText(host.Prefs);

        string second = host.Run("quit");
        Assert.Contains("sound_off: OFF", second);
        Assert.Equal("5", host.Pref("total_cats"));
        // Every listed key must be written back by the second run exactly as the first run left
        // it.
        foreach (string key in new[] { "money", "wool_balls", "silver_balls", "gold_balls", "lures", "tickets", "tutorial", "cats", "sound", "ads" })
            Assert.Contains(key + "=" + host.Pref(key) + "\n", saved.Replace("\r", ""));
    }

    [Fact]
    public void PlayNeedsTheLocationAndShowsTheInterstitialEverySecondTime()
    {
        // Without DEVICE_LOCATION, each of the four play clicks shows the no-connection dialog.
        // The interstitial shows on the 2nd and 4th clicks. Each of those two is destroyed and
        // replaced, which gives three loads counting the first.
        string off = new Host().Run("click play;click no_connection_ok;click play;click no_connection_ok;click play;click no_connection_ok;click play");
        Assert.Contains("no_connection_text: TURN ON GPS TO PLAY THE GAME", off);
        Assert.Contains("no_connection_ok: TURN ON", off);
        Assert.DoesNotContain("-- Map --", off);
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(off, "interstitial interstitial-unit shown").Count);
        // Each closed interstitial is destroyed and a new one loaded.
        Assert.Equal(3, System.Text.RegularExpressions.Regex.Matches(off, "interstitial interstitial-unit loaded").Count);
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(off, "interstitial interstitial-unit destroyed").Count);
        // The screen after the last dismissed dialog, just before the final click, must carry no
        // tint.
        Assert.DoesNotContain("image tint", Host.LastScreen(off.Substring(0, off.LastIndexOf("> click play"))));

        string on = new Host().Run("click play", Location);
        Assert.Contains("-- Map --", on);
    }

    [Fact]
    public void LinksPrintTheirAddressesAndCloseAndBackEndTheProgram()
    {
        string output = new Host().Run("click more_games;click vk_group;click close;click play");
        Assert.Contains("OpenURL: https://play.google.com/", output);
        Assert.Contains("OpenURL: https://vk.com/", output);
        // Both close and back end the program, so the command after them is never echoed.
        Assert.DoesNotContain("> click play", output);
        Assert.DoesNotContain("> click play", new Host().Run("back;click play"));
    }

    [Fact]
    public void FreeCoinsExplainPlayOneVideoAndWaitForTheCooldown()
    {
        Host host = new Host();
        // The first dialog is closed without a video and the second is accepted. The third click
        // plays nothing, because the cooldown tick is then over 290 and free_coins_window is 0.
        string output = host.Run("click free_coins;click free_coins_window_close;click free_coins;click free_coins_window_ok;click free_coins");
        Assert.Contains("free_coins_window_text: DO YOU WANNA SHOW VIDEO AD AND TAKE 50 COINS?", output);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "video rewardedVideoZone shown"));
        Assert.Equal("50", host.Pref("money"));
        Assert.Equal("0", host.Pref("free_coins_window"));
        Assert.True(int.Parse(host.Pref("free_money_tick")) > 290);

        // With ADS_NO_FILL the accepted video fails, and a tinted no_ad dialog is left on screen.
        string noFill = new Host().Run("click free_coins;click free_coins_window_ok", "ADS_NO_FILL=1");
        Assert.Contains("dialog no_ad", Host.LastScreen(noFill));
        Assert.Contains("SORRY, VIDEO DOESN'T LOADED", Host.LastScreen(noFill));
        Assert.Contains("image tint", Host.LastScreen(noFill));
    }

    [Fact]
    public void TurningAdsOffIsUnpaidAndRestoreRestoresNothing()
    {
        Host host = new Host();
        string output = host.Run("click turn_off_ad;click restore;quit");
        Assert.Contains("Billing: buy ad: not paid", output);
        Assert.Contains("Billing: restore purchases: nothing to restore", output);
        Assert.Equal("1", host.Pref("ads"));
    }

    [Fact]
    public void AdsAreSetUpOnlyWhileOn()
    {
        Host host = new Host();
        string on = host.Run("quit");
        Assert.Contains("Ads: banner banner-unit loaded", on);
        Assert.Contains("Ads: interstitial interstitial-unit loaded", on);
        Assert.Contains("Ads: video service video-game initialized", on);
        // Changing ads in the saved file alone is enough to skip banner setup on the next start.
        File.WriteAllText(host.Prefs, File.ReadAllText(host.Prefs).Replace("ads=1", "ads=0"));
        Assert.DoesNotContain("Ads: banner", host.Run("quit"));
    }

    [Fact]
    public void TextsAndImagesFollowTheSystemLanguage()
    {
        string english = new Host().Run("quit");
        Assert.Contains("button play (btn_start)", english);
        Assert.Contains("play_label: PLAY", english);
        string russian = new Host().Run("quit", "SYSTEM_LANGUAGE=Russian");
        Assert.Contains("button play (btn_start_ru)", russian);
        Assert.Contains("play_label: ИГРАТЬ", russian);
    }
}
