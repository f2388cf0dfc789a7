// Stand-in for the Google Mobile Ads SDK and its demo script (not the SDK's code): no network; an
// interstitial is requested at start and shows only once loaded; closing it requests the next.
// Keeps what it showed for the tests.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    bool loaded;
    /// <summary>Stand-in read-back: interstitials shown.</summary>
    public int shown;

    void Start() => RequestInterstitial();
    public void RequestInterstitial() => loaded = true;

    public void ShowInterstitial()
    {
        if (!loaded) return;
        loaded = false;
        shown++;
        RequestInterstitial();
    }
}

namespace GoogleMobileAds.Api
{
    public class Video
    {
        /// <summary>Stand-in read-back: rewarded videos shown.</summary>
        public static int shown;
        public void ShowRewardedAd() => shown++;
    }
}
