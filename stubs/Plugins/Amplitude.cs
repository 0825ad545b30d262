// Stand-in for the Amplitude analytics SDK: an outside service, not rebuilt; it prints each event
// and revenue it is given.
using System;
using System.Collections.Generic;
using System.Linq;

public class Amplitude
{
    static Amplitude sInstance;

    public static Amplitude Instance
    {
        get
        {
            if (sInstance == null) sInstance = new Amplitude();
            return sInstance;
        }
    }

    public void trackSessionEvents(bool enabled) { }

    public void init(string apiKey) { Console.WriteLine("Analytics: init " + apiKey); }

    public void logEvent(string eventName, Dictionary<string, object> properties)
    {
        string values = properties == null ? "" : " " + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value));
        Console.WriteLine("Analytics: " + eventName + values);
    }

    public void logRevenue(string productId, int quantity, double price)
    {
        Console.WriteLine("Analytics: revenue " + productId + " x" + quantity + " " + price);
    }
}
