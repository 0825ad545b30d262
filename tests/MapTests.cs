/*
 * Tests the Map scene in two ways. In-process tests set a GPS fix as "latitude,longitude,accuracy"
 * before InProcess.Open, step time with Engine.Run and read the game objects directly. Host tests
 * run the game as a child process; their output is split on "> ", the echo of each command, so
 * screens[i] holds what was printed after the i-th command.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MapTests
{
    const string Location = "DEVICE_LOCATION=55.7558,37.6173";

    [Fact]
    public void GpsFixBuildsTheMapAndMovesThePlayer()
    {
        Input.location.SetFix("55.7558,37.6173,8");
        InProcess.Open("Map");
        Engine.Run(1f);
        GPSReciever gps = GPSReciever.GetInstance();
        Assert.True(gps.isStarted);
        Assert.Equal(55.7558, gps.latitude, 3);
        Assert.Equal(37.6173, gps.longitude, 3);
        Assert.Equal(8, gps.accuracy, 3);
        Assert.Equal(new Vector2(55.7558f, 37.6173f), gps.coords);
        Assert.Equal(0, gps.GetGPSStatus());
        Assert.True(gps.isActualData());
        Assert.True(World.GetInstance().isInited);
        Assert.Equal(4, World.GetInstance().GetCenterTileID());

        AnimatedPlayer player = Engine.Find("player").GetComponent<AnimatedPlayer>();
        int changed = 0, lost = 0;
        player.OnTileChanged += () => changed++;
        player.OnTileNotFounded += () => lost++;
        // A small step east stays within the built tiles, so the player raises OnTileChanged but
        // not OnTileNotFounded; the jump to 55.80,37.70 lands outside them and raises
        // OnTileNotFounded.
        Input.location.SetFix("55.7558,37.6230,8");
        Engine.Run(1f);
        Assert.True(changed > 0);
        Assert.Equal(0, lost);
        Input.location.SetFix("55.80,37.70,8");
        Engine.Run(1f);
        Assert.True(lost > 0);
        // After more than _define.gps_update_time seconds with the fix unchanged, the data no
        // longer counts as current.
        Engine.Run(_define.gps_update_time + 1f);
        Assert.False(gps.isActualData());
    }

    [Fact]
    public void TilesFollowThePlayerAndTheWorldStaysStill()
    {
        Input.location.SetFix("55.7558,37.6173,8");
        InProcess.Open("Map");
        Engine.Run(1f);
        Input.location.SetFix("55.7558,37.6233,8");
        Engine.Run(1f);
        // Moving east changes the centre tile by index: 37.6233 gives 39617, 37.6473 gives 39621,
        // and back at 37.6173 it is 39616 again. The new centre tile stands at x 100 rather than
        // being moved to the origin, so the tiles keep their places and the player moves among
        // them.
        Assert.Equal("tile_39617_20486", World.GetInstance().GetCenterTile().name);
        Assert.Equal(100f, World.GetInstance().GetCenterTile().transform.position.x);
        Input.location.SetFix("55.7558,37.6473,8");
        Engine.Run(1f);
        Assert.Equal("tile_39621_20486", World.GetInstance().GetCenterTile().name);
        Input.location.SetFix("55.7558,37.6173,8");
        Engine.Run(1f);
        Assert.Equal("tile_39616_20486", World.GetInstance().GetCenterTile().name);
    }

    [Fact]
    public void LureButtonWaitsForTheMap()
    {
        string[] screens = Regex.Split(new Host().Seed("lures=3", "tutorial=1").Run("click play;click lure;wait 1", Location), "> ");
        Assert.Contains("no active object lure", screens[2]);
        Assert.Contains("lures: 3", screens[2]);
        Assert.Contains("button lure", screens[3]);
    }

    [Fact]
    public void LureSpendsOneBringsCatsAndComesBackAfterTheScene()
    {
        Host host = new Host().Seed("lures=3", "tutorial=1", "level=5");
        // screens[3] follows placing the lure: one lure spent, the button off, 1:59 left and no
        // cat yet. screens[4], three seconds later, has a cat. screens[7] is the map after the
        // player menu, with the lure restored. screens[8], 125 seconds later, has the lure
        // expired.
        string output = host.Run("click play;wait 1;click lure;wait 3;click player_menu;click back;wait 1;wait 125", Location);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("lures: 2", screens[3]);
        Assert.Contains("button lure [off]", screens[3]);
        Assert.Contains("lure_time: 1:59", screens[3]);
        Assert.Contains("item lure", screens[3]);
        Assert.DoesNotContain("item cat_", screens[3]);
        Match cat = Regex.Match(screens[4], "item cat_([0-9]+)");
        Assert.True(cat.Success);
        Assert.Contains(int.Parse(cat.Groups[1].Value), new[] { 11, 12, 13, 14, 15, 30, 31, 40, 41, 42, 45, 46, 47, 48, 49, 59, 60, 61 });
        Assert.Equal("2", host.Pref("lures"));
        Assert.Matches("lure_time: 1:5[0-9]", screens[7]);
        Assert.Contains("item lure", screens[7]);
        Assert.DoesNotContain("item", screens[8]);
        // The trailing newline checks that no " [off]" follows the button name. "\r" is stripped
        // so the match works with either line ending.
        Assert.Contains("button lure\n", screens[8].Replace("\r", ""));
    }

    [Fact]
    public void ALureEndedByItsSpawnCountdownIsNotRestored()
    {
        Input.location.SetFix("55.7558,37.6173,8");
        StaticData.tutorial = false;
        InProcess.Open("Map");
        Engine.Run(1f);
        StaticData.playerData.lureCount = Base64Xor.Encode("1");
        // Here the lure is ended by its own EndLure message before the scene is loaded again, and
        // the reload must not bring it back.
        Decoy.GetInstance().CreateLure();
        Engine.Run(3f);
        Engine.Send(Decoy.GetInstance().gameObject, "EndLure", null);
        InProcess.Open("Map");
        Engine.Run(1f);
        Assert.False(Decoy.GetInstance().IsLureActive());
    }

    [Fact]
    public void WithoutLuresTheStoreOpens()
    {
        string output = new Host().Seed("lures=0", "tutorial=1").Run("click play;wait 1;click lure;click lure_add_ok", Location);
        string[] screens = Regex.Split(output, "> ");
        Assert.Contains("lure_add_text: YOU DON'T HAVE ENOUGH LURES.", screens[3]);
        Assert.Contains("lure_add_title: OOOPS!", screens[3]);
        Assert.Contains("button lure_50", screens[4]);
    }

    [Fact]
    public void WithoutLocationPlayNeverReachesTheMap()
    {
        // Host.Run removes DEVICE_LOCATION from the child's environment, so with no setting the
        // play button never opens the map.
        Assert.DoesNotContain("-- Map --", new Host().Seed("lures=3").Run("click play;wait 1"));
    }
}
