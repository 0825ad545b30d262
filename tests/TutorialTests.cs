/*
 * Walks the tutorial in-process from the first cat to its end, pressing buttons by invoking their
 * onClick handlers. It also checks that a returning player, run through Host, gets no tutorial.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void NewPlayerCatchesTheFirstCatSetsTheFreeLureAndEndsTheTutorial()
    {
        Input.location.SetFix("55.7558,37.6173,8");
        InProcess.Open("Menu");
        // The tutorial flag and an empty lure count are set after the menu has loaded and before
        // the map, so the map starts in tutorial mode.
        StaticData.tutorial = true;
        StaticData.playerData.lureCount = Base64Xor.Encode("0");
        InProcess.Open("Map");
        Engine.Run(1f);
        GameObject cat = Engine.Find("cat_1");
        float scale = cat.transform.localScale.x;
        Engine.Run(0.1f);
        // A changing scale shows the cat pulsing. The menu and lure buttons stay hidden until the
        // tutorial ends.
        Assert.NotEqual(scale, cat.transform.localScale.x);
        Assert.Null(Engine.Find("player_menu"));
        Assert.Null(Engine.Find("lure"));

        Engine.Send(cat, "OnMouseUpAsButton", null);
        Engine.Run(0.1f);
        // Unity's == reports a destroyed object as null, so this checks that clicking the cat
        // removed it.
        Assert.True(cat == null);
        Assert.NotNull(Engine.Find("game_hand"));
        Assert.NotNull(Engine.Find("game_arrow"));
        Assert.Null(Engine.Find("back_from_game"));

        Engine.Find("game_cat").GetComponent<AnimatedCat>().Catch();
        Engine.Run(1f);
        Assert.Null(Engine.Find("game_hand"));
        Assert.Null(Engine.Find("game_arrow"));
        Click("lure_window_close");
        Assert.Equal("1", Engine.Find("lures").GetComponent<Text>().text);
        GameObject lureButton = Engine.Find("lure");
        scale = lureButton.transform.localScale.x;
        Engine.Run(0.1f);
        Assert.NotEqual(scale, lureButton.transform.localScale.x);

        // Placing the tutorial lure leaves the label at 1, and the closing window appears only
        // after 31 more seconds.
        Click("lure");
        Engine.Run(0.1f);
        Assert.True(Decoy.GetInstance().IsLureActive());
        Assert.Contains(Engine.Objects, o => o.name == "lure" && o.GetComponent<SpawnedItem>() != null);
        Assert.Equal("1", Engine.Find("lures").GetComponent<Text>().text);
        Assert.Null(Engine.Find("fin_tutorial"));
        Engine.Run(31f);
        Click("fin_tutorial_close");
        Assert.NotNull(Engine.Find("player_menu"));
        Assert.NotNull(Engine.Find("back_from_game"));
        Assert.False(StaticData.tutorial);
        Assert.Equal(1, PlayerPrefs.GetInt(_define.tutorialKey));
    }

    [Fact]
    public void ReturningPlayerWhoEndedTheTutorialGetsNone()
    {
        string screen = Host.LastScreen(new Host().Seed("tutorial=1").Run("click play;wait 1", "DEVICE_LOCATION=55.7558,37.6173"));
        Assert.Contains("button player_menu", screen);
        Assert.DoesNotContain("item cat_", screen);
    }

    static void Click(string name)
    {
        Engine.Find(name).GetComponent<Button>().onClick.Invoke();
    }
}
