/*
 * Shows interstitial or rewarded ads from several networks on demand, one public method per
 * network. The AppLovin and Chartboost methods show an ad only if one is already loaded; otherwise
 * they start loading, so that call shows nothing and a later call can succeed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class CallingAds : MonoBehaviour
{
    Video video = new Video();
	void Start () {
		
	}
    public void ShowInter()
    {
        // Needs a scene object named AdMob carrying GoogleMobileAdsDemoScript, looked up again on
        // every call.
        GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
    }
    public void ShowUnityAd()
    {
        video.ShowRewardedAd();
    }
    public void ShowAppLovin()
    {
        if (AppLovin.HasPreloadedInterstitial())
        {
            Debug.Log("Cb Pangay AppLovin");
            AppLovin.ShowInterstitial();
        }
        else
        {
            Debug.Log("Cb Pangay failover AppLovin");
            AppLovin.PreloadInterstitial();
        }
        
    }
    public void Cchar_Boost() {

        
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Static)) {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Static);
            Debug.Log("cb Panga aagay static hay ");
        }
        else
        {
            Debug.Log("cb Pangay no Static");
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Static);
        }
    }
}
