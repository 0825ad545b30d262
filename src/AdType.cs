public enum AdType
{
    BANNER,
    INTERSTITIAL,
    REWARDED_VIDEO
}
