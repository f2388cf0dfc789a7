using UnityEngine;

public class chacheCalls : MonoBehaviour
{
	// Use this for initialization
	void Start () {
        // All three locations are cached at start so that Cchar_Boost can usually show Static at
        // once.
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.MainMenu);
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Static);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
