using System;
using System.Text;

/// <summary>
/// The in-memory encoding of the counters (money, balls, lures, tickets): the text's bytes XORed
/// with a key, in Base64.
/// </summary>
public static class Base64Xor
{
    private static readonly byte[] sKey = Encoding.UTF8.GetBytes("paw");

    public static string Encode(string text)
    {
        return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text)));
    }

    public static string Decode(string text)
    {
        return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(text)));
    }

    private static byte[] Xor(byte[] data)
    {
        for (int i = 0; i < data.Length; i++)
        {
            data[i] ^= sKey[i % sKey.Length];
        }
        return data;
    }
}
