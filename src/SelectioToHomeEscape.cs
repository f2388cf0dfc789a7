/*
 * Pressing Escape loads scene index 1, then shows a main-menu interstitial: a ready Chartboost ad
 * if there is one. Otherwise it caches a Chartboost ad and shows the AdMob object's interstitial.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.SceneManagement;

public class SelectioToHomeEscape : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SceneManager.LoadScene (1);
			if (Chartboost.hasInterstitial(CBLocation.MainMenu))
			{Chartboost.showInterstitial(CBLocation.MainMenu);}else{ Debug.Log("Cb Pangay failover from Main Menu");Chartboost.cacheInterstitial(CBLocation.MainMenu);	GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();}													


		}
	}
}
