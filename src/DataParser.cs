using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Writes the saved collections as text for PlayerPrefs and reads them back: a dictionary as
/// "key:value" pairs, an array as values, both separated by ';'.
/// </summary>
public static class DataParser
{
    public static string WriteDictionaryIntInt(Dictionary<int, int> data)
    {
        return string.Join(";", data.Select(x => x.Key + ":" + x.Value));
    }

    public static Dictionary<int, int> ReadDictionaryIntInt(string text)
    {
        return Split(text).Select(x => x.Split(':')).ToDictionary(x => Convert.ToInt32(x[0]), x => Convert.ToInt32(x[1]));
    }

    public static string WriteInt64Mass(long[] data)
    {
        return string.Join(";", data);
    }

    public static long[] ReadInt64Mass(string text)
    {
        return Split(text).Select(x => Convert.ToInt64(x)).ToArray();
    }

    public static string WriteIntMass(int[] data)
    {
        return string.Join(";", data);
    }

    public static int[] ReadIntMass(string text)
    {
        return Split(text).Select(x => Convert.ToInt32(x)).ToArray();
    }

    private static string[] Split(string text)
    {
        return text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
    }
}
