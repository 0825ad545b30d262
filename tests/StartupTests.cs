/*
 * Checks the starter values a first run saves, CDebug's console output and assertion, and that
 * DataParser and Base64Xor read back what they write.
 */
using System;
using System.IO;
using Xunit;

public class StartupTests
{
    [Fact]
    public void FirstStartGivesTheStarterValuesAndSavesThemDecoded()
    {
        Host host = new Host();
        host.Run("quit");
        // Counters are held encoded in memory but written to the prefs file decoded, so each
        // starter value reads back as plain text.
        foreach (string pair in new[] { "wool_balls=30", "silver_balls=0", "gold_balls=0", "lures=0", "tickets=3", "money=0", "level=1", "ads=1", "tutorial=0", "free_coins_window=1", "sessions=1" })
            Assert.Equal(pair.Split('=')[1], host.Pref(pair.Split('=')[0]));
    }

    [Fact]
    public void CDebugPrintsAndAssertsInTheEditor()
    {
        // Console.Out is restored in the finally block so a failing log call can't leave later
        // tests writing into this buffer.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            CDebug.Log("hello");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("hello", output.ToString());
        Assert.ThrowsAny<Exception>(() => CDebug.Assert(false));
        CDebug.Assert(true);
    }

    [Fact]
    public void SavedCollectionsAndCountersReadBackAsWritten()
    {
        var cats = new System.Collections.Generic.Dictionary<int, int> { { 1, 2 }, { 5, 3 } };
        Assert.Equal(cats, DataParser.ReadDictionaryIntInt(DataParser.WriteDictionaryIntInt(cats)));
        Assert.Empty(DataParser.ReadDictionaryIntInt(DataParser.WriteDictionaryIntInt(new System.Collections.Generic.Dictionary<int, int>())));
        // The round trips include negative numbers and an empty dictionary. Encode must change the
        // text, so plain values aren't stored as they are.
        Assert.Equal(new long[] { -1, 43200, -2 }, DataParser.ReadInt64Mass(DataParser.WriteInt64Mass(new long[] { -1, 43200, -2 })));
        Assert.Equal(new[] { -1, 7 }, DataParser.ReadIntMass(DataParser.WriteIntMass(new[] { -1, 7 })));
        Assert.Equal("1999", Base64Xor.Decode(Base64Xor.Encode("1999")));
        Assert.NotEqual("1999", Base64Xor.Encode("1999"));
    }
}
