using UnityEngine;

public class Lovin : MonoBehaviour
{
    // Start is called before the first frame update
    void Awake()
    {
        AppLovin.InitializeSdk();
        // Ad events are routed to the object named "AppLovin".
        AppLovin.SetUnityAdListener("AppLovin");
    }

    void Start()
    {
        // GetInt returns 0 when RemoveAds was never stored, so ads load until a non-zero value is
        // saved.
        if (PlayerPrefs.GetInt("RemoveAds") == 0)
        {
            AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
            AppLovin.InitializeSdk();
            AppLovin.PreloadInterstitial();
        }
    }
    void Update()
    {
        
    }
    private void onAppLovinEventReceived(string ev)
    {
        Debug.Log("AppLovin Event Recieved : " + ev);
        // The checks match by substring, in this order. Only the failure check needs the exact
        // string.
        if (ev.Contains("DISPLAYEDINTER"))
        {
            // An ad was shown.
        }
        else if (ev.Contains("HIDDENINTER"))
        {
            // An ad was closed; preload the next one.
            AppLovin.PreloadInterstitial();
        }
        else if (ev.Contains("LOADEDINTER"))
        {
            // An ad was re-loaded.
            Debug.Log("AppLovin is loaded");
        }
        else if (string.Equals(ev, "LOADINTERFAILED"))
        {
            // An ad failed to load.
        }
    }
}
