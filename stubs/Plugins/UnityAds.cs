// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): an ad service, not rebuilt. A video
// is ready once Initialize ran, unless ADS_NO_FILL=1 (no fill); a shown video ends Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool sInitialized;

        public static bool isSupported { get { return true; } }

        public static void Initialize(string gameId, bool testMode)
        {
            sInitialized = true;
            Console.WriteLine("Ads: video service " + gameId + " initialized");
        }

        public static bool IsReady(string placementId)
        {
            return sInitialized && Environment.GetEnvironmentVariable("ADS_NO_FILL") != "1";
        }

        public static void Show() { Console.WriteLine("Ads: video shown"); }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("Ads: video " + placementId + " shown");
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}
