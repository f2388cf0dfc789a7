/*
 * Checks the ad calls against the recorded state of each ad network. Chartboost shows only a
 * location cached by an earlier call. AdMob, Unity video and AppLovin each count one show,
 * AppLovin preloads only when RemoveAds is unset, and Firebase keeps each logged event name. Each
 * test builds its objects inside Scene, runs a frame so the scripts' start-up work happens, then
 * calls CallingAds methods and reads what the networks recorded.
 */
using ChartboostSDK;
using Firebase.Analytics;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdsTests : GameTest
{
    [Fact]
    public void ChartboostShowsOnlyWhatWasCachedBefore()
    {
        CallingAds ads = null;
        Scene(() => { ads = Make("Ads").AddComponent<CallingAds>(); });
        // The first call leaves Shown empty and the second shows CBLocation.Static, so a show is
        // expected only once an earlier call has left that location available.
        ads.Cchar_Boost();
        Assert.Empty(Chartboost.Shown);
        ads.Cchar_Boost();
        Assert.Equal(new[] { CBLocation.Static }, Chartboost.Shown);

        Scene(() => { ads = Make("Ads").AddComponent<CallingAds>(); Make("Cache").AddComponent<chacheCalls>(); });
        // The frame lets chacheCalls run, and both MainMenu and GameLoopEnd are expected to be
        // cached after it.
        Host.Frame();
        Assert.True(Chartboost.hasInterstitial(CBLocation.MainMenu) && Chartboost.hasInterstitial(CBLocation.GameLoopEnd));
        ads.Cchar_Boost();
        Assert.Equal(2, Chartboost.Shown.Count);
    }

    [Fact]
    public void OtherNetworksShowOrPreloadAndAnalyticsLogs()
    {
        CallingAds ads = null;
        GoogleMobileAdsDemoScript admob = null;
        Scene(() =>
        {
            ads = Make("Ads").AddComponent<CallingAds>();
            admob = Make("AdMob").AddComponent<GoogleMobileAdsDemoScript>();
            Make("AppLovin").AddComponent<Lovin>();
        });
        Host.Frame();
        Assert.Equal("YOUR_APPLOVIN_SDK_KEY", AppLovin.SdkKey);
        Assert.True(AppLovin.HasPreloadedInterstitial());

        ads.ShowInter();
        ads.ShowUnityAd();
        ads.ShowAppLovin();
        Assert.Equal(1, admob.shown);
        Assert.Equal(1, Video.shown);
        Assert.Equal(1, AppLovin.Shown);
        // This is still true after the show, so showing is expected to load a fresh interstitial,
        // which the HIDDENINTER log line confirms.
        Assert.True(AppLovin.HasPreloadedInterstitial());
        Assert.Contains("AppLovin Event Recieved : HIDDENINTER", Host.Log);

        new InitialiseFirebase().LogFireBaseEvent("Shop");
        Assert.Equal(new[] { "Shop" }, FirebaseAnalytics.Logged);
    }

    [Fact]
    public void AppLovinPreloadsOnlyWhileRemoveAdsWasNeverBought()
    {
        CallingAds ads = null;
        // The flag is stored before the scene is built, so it is already set when the scripts
        // first run.
        PlayerPrefs.SetInt("RemoveAds", 1);
        Scene(() => { ads = Make("Ads").AddComponent<CallingAds>(); Make("AppLovin").AddComponent<Lovin>(); });
        Host.Frame();
        Assert.True(AppLovin.Initialized);
        Assert.False(AppLovin.HasPreloadedInterstitial());
        ads.ShowAppLovin();
        Assert.Equal(0, AppLovin.Shown);
        Assert.True(AppLovin.HasPreloadedInterstitial());
    }
}
