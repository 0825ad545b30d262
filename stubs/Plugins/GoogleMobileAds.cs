// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): an ad service, not rebuilt; its
// banner and interstitial print what they would show.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { Console.WriteLine("Ads: banner " + adUnitId + " loaded"); }
        public void Show() { Console.WriteLine("Ads: banner " + adUnitId + " shown"); }
        public void Hide() { Console.WriteLine("Ads: banner " + adUnitId + " hidden"); }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { Console.WriteLine("Ads: interstitial " + adUnitId + " loaded"); }

        // The ad is shown and closed at once.
        public void Show()
        {
            Console.WriteLine("Ads: interstitial " + adUnitId + " shown");
            if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
        }

        public void Destroy() { Console.WriteLine("Ads: interstitial " + adUnitId + " destroyed"); }
    }
}
