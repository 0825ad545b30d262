/*
 * Puts two ad services behind one lazily created singleton. Google Mobile Ads supplies a bottom
 * banner and an interstitial, and Unity Ads supplies rewarded video. Every InitAd overload funnels
 * into Init, which builds and loads only the units whose ids are non-null, so the show and hide
 * methods rely on Init having run for the unit they use. The banner and the interstitial sit in
 * static fields that every caller of GetInstance shares. Each show path first checks
 * StaticData.availableAd, and when ads are off ShowVideo reports the video as finished.
 */
using System;
using System.Net;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;


namespace Advertise
{
    internal static class Connection
    {
        /// <summary>
        /// Probes connectivity by opening a read stream to a fixed web address without reading from
        /// it; success returns true and any exception returns false.
        /// </summary>
        internal static bool HasInternetConnection()
        {
            WebClient webClient = null;
            System.IO.Stream stream = null;

            try
            {
                webClient = new WebClient();
                stream = webClient.OpenRead("http://google.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {

                // The finally block runs on both the return path and the catch path, so the client
                // and the stream are disposed whether or not the request succeeded.
                if (webClient != null)
                    webClient.Dispose();
                if (stream != null)
                    stream.Dispose();
            }
        }
    }

    public class AdCernel : TemplateAd<AdType>, InitableAd
    {
        private bool isShowed = false;
        /// <summary>
        /// Static, so the loaded units outlive any single call; each Init call with a non-null id
        /// replaces the matching unit.
        /// </summary>
        private static BannerView mBanner;
        private static InterstitialAd mInterstitial;
        private static AdCernel _instance;
        private AdCernel() { }

        /// <summary>
        /// Each null id skips its service entirely, so InitAd(bannerKey) loads only the banner and
        /// leaves mInterstitial as it was; testMode reaches Unity Ads only.
        /// </summary>
        private void Init(string bannerId, string fullScreenId, string unityId, bool testMode)
        {
            if (bannerId != null)
            {
                mBanner = new BannerView(bannerId,
                  AdSize.Banner,
                AdPosition.Bottom);
                AdRequest request = new AdRequest.Builder().Build();
                // Load a banner ad.
                mBanner.LoadAd(request);
            }
            if (fullScreenId != null)
            {
                mInterstitial = new InterstitialAd(fullScreenId);
                AdRequest request = new AdRequest.Builder().Build();
                mInterstitial.LoadAd(request);
                // Declared before it is assigned so the lambda can refer to itself. On every close
                // it destroys the old interstitial, then creates, loads and re-wires a fresh one,
                // so one stays loaded for the next INTERSTITIAL call to ShowBanner.
                EventHandler<EventArgs> onClosed = null;
                onClosed = (object sender, EventArgs args) =>
                {
                    mInterstitial.Destroy();
                    mInterstitial = new InterstitialAd(fullScreenId);
                    mInterstitial.LoadAd(new AdRequest.Builder().Build());
                    mInterstitial.OnAdClosed += onClosed;
                };
                mInterstitial.OnAdClosed += onClosed;
            }
            if (unityId != null)
            {
                // On an unsupported platform Unity Ads is not initialized; only a log line is
                // written.
                if (Advertisement.isSupported)
                {
                    Advertisement.Initialize(unityId, testMode);
                }
                else
                {
                    UnityEngine.Debug.Log("Platform doesn't supported");
                }
            }

        }

        public static AdCernel GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AdCernel();
            }
            return _instance;
        }



        public void InitAd(string adKey)
        {
            Init(adKey, null, null, false);
        }

        public void InitAd(string bannerKey, string interstitialKey)
        {
            Init(bannerKey, interstitialKey, null, false);
        }
        public void InitAd(string bannerKey, string interstitialKey, string unityKey)
        {
            Init(bannerKey, interstitialKey, unityKey, false);
        }
        public void InitAd(string bannerKey, string interstitialKey, string unityKey, bool isTestMode)
        {
            Init(bannerKey, interstitialKey, unityKey, isTestMode);
        }

        /// <summary>
        /// INTERSTITIAL prefers Dordevel.DordevelAds when it reports ready and otherwise uses the
        /// Google interstitial; every other AdType shows the banner.
        /// </summary>
        public void ShowBanner(AdType type)
        {
            if (StaticData.availableAd)
            {
                if (type == AdType.INTERSTITIAL)
                {
                    // An exception from the Dordevel check or from its ShowAd falls back to
                    // mInterstitial.Show. If mInterstitial.Show throws inside the try, it is
                    // called once more in the catch, and a second exception propagates.
                    try
                    {
                        if (Dordevel.DordevelAds.isAdReady)
                        {
                            Dordevel.DordevelAds.ShowAd();
                        }
                        else
                            mInterstitial.Show();
                    }
                    catch (Exception)
                    {
                        mInterstitial.Show();
                    }
                }
                else
                {
                    mBanner.Show();
                }
            }
        }

        /// <summary>
        /// The interstitial is destroyed rather than hidden, while the banner is only hidden and
        /// ShowBanner can show it again.
        /// </summary>
        public void HideAd(AdType adtype)
        {
            if (adtype == AdType.INTERSTITIAL)
            {
                if (mInterstitial != null)
                    mInterstitial.Destroy();
            }
            else
            {
                if (mBanner != null)
                    mBanner.Hide();
            }

        }

        /// <summary>
        /// Ads off calls onFinishedCallback at once, as if the video had been watched. Ads on with
        /// the zone not ready calls onFailedCallBack. Ready with REWARDED_VIDEO plays the video and
        /// routes its result to the matching callback, and ready with any other type does nothing.
        /// Null callbacks are skipped.
        /// </summary>
        public void ShowVideo(AdType videoType, Action onFinishedCallback, Action onSkippedCallback = null, Action onFailedCallBack = null)
        {

            // This zone must match the one in ShowVideoForReward, because readiness is checked
            // here and again there.
            string videoKey = "rewardedVideoZone";
            if (StaticData.availableAd)
            {
                if (Advertisement.IsReady(videoKey))
                {
                    if (videoType == AdType.REWARDED_VIDEO)
                    {

                        ShowVideoForReward((UnityAdState state) =>
                        {
                            if (state == UnityAdState.FINISHED)
                            {
                                if (onFinishedCallback != null)
                                    onFinishedCallback();
                            }
                            if (state == UnityAdState.SKIPPED)
                            {
                                if (onSkippedCallback != null)
                                    onSkippedCallback();
                            }
                            if (state == UnityAdState.FAILED)
                            {
                                if (onFailedCallBack != null)
                                    onFailedCallBack();
                            }
                        });

                    }
                }
                else
                {
                    if (onFailedCallBack != null)
                        onFailedCallBack();
                }
            }
            else
            {
                if (onFinishedCallback != null)
                    onFinishedCallback();
            }

        }

        private void ShowSkippableVideo()
        {
            Advertisement.Show();
        }

        /// <summary>
        /// Maps ShowResult to UnityAdState and passes it to onVideoPlayed when playback ends. If
        /// the zone is not ready at this second check, nothing is shown and the callback never
        /// fires.
        /// </summary>
        private void ShowVideoForReward(UnityAdsCallBack<UnityAdState> onVideoPlayed)
        {
            
            string videoKey = "rewardedVideoZone";

            var options = new ShowOptions
            {
                resultCallback = result =>
                {
                    switch (result)
                    {
                        case ShowResult.Failed:
                            onVideoPlayed(UnityAdState.FAILED);
                            break;
                        case ShowResult.Finished:
                            onVideoPlayed(UnityAdState.FINISHED);
                            break;
                        case ShowResult.Skipped:
                            onVideoPlayed(UnityAdState.SKIPPED);
                            break;
                    }
                }
            };
            if (Advertisement.IsReady(videoKey))
                Advertisement.Show(videoKey, options);
        }
    }
}
