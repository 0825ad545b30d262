using System.Collections.Generic;
using UnityEngine;

public class Analytics : MonoBehaviour {

    public string key;
    public string keyIOS;
    private static Amplitude amplitude;
    public Analytics() {}
    static bool isInited = false;

    private void Awake()
    {
        Init(key);
    }

    /// <summary>
    /// Must run before LogEvent or Transaction, since both use the static client this sets; Awake
    /// calls it with key.
    /// </summary>
    static public void Init(string key)
    {
        amplitude = Amplitude.Instance;
        amplitude.trackSessionEvents(true);
        amplitude.init(key);
        isInited = true;
    }

    /// <summary>
    /// values may be null; the event is then sent without properties.
    /// </summary>
    static public void LogEvent(string eventName, Dictionary<string, object> values = null)
    {
        amplitude.logEvent(eventName, values);
    }
    /// <summary>
    /// Отправка транзакции 
    /// </summary>
    /// <param name="productId">айдишник товара</param>
    /// <param name="price">цена</param>
    /// <param name="currency">валюта</param>
    /// <param name="receipt">json(частично) полученный из плагина onIAP</param>
    /// <param name="signature">подпись используется только для googleplay, получается после покупки</param>
    static public void Transaction(string productId, decimal price, string currency, string receipt, string signature)
    {

        // Revenue is logged as one unit at the given price, converted from decimal to double.
        amplitude.logRevenue( productId, 1, (double)price);
    }

}
