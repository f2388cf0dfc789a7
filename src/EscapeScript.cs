/*
 * Handles the Escape (Android back) key in each scene. When nextLevel is 0, it toggles a rate-us
 * or quit dialog; otherwise it may show an interstitial ad and then load scene nextLevel. The
 * static isRatus flag records whether that dialog is open.
 */
using UnityEngine;
using ChartboostSDK;

public class EscapeScript : MonoBehaviour {
		public int nextLevel = 1;
		/// <summary>
		/// Static, so every instance shares the dialog-open state; OnEnable clears it to false.
		/// </summary>
		public static bool isRatus = false;
		public bool isBackAllow = true;
		public GameObject rateUs;
		public GameObject quitDialog;
		public bool notAd;
		public Color myColor;
	
		void OnEnable()
		{
				isRatus = false;
		} 

		// Use this for initialization
		void Start ()
		{
				// Forces a 16:9 camera aspect and stops the screen from sleeping.
				Camera.main.aspect = 16 / 9f;
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Back is ignored when disabled for this scene or while AppController reports a
				// dialogue.
				if (isBackAllow == true && AppController.isDialogue == false) {
						if (Input.GetKeyUp (KeyCode.Escape) == true) {
								if (nextLevel == 0) {
										// A RateUs value of 0, which is also the default when the
										// key is unset, picks the rate-us dialog; any other value
										// picks the quit dialog.
										if (PlayerPrefs.GetInt ("RateUs") == 0) {
												// The first press activates the dialog; the second
												// fires its "on" trigger and clears the flag.
												if (isRatus == false) {
														if (rateUs) {
																rateUs.SetActive (true);
																isRatus = true;
														}
												} else {
														if (rateUs) {
																rateUs.GetComponent<Animator> ().SetTrigger ("on");
																isRatus = false;
														}
												}
										} else {
												if (isRatus == false) {
														if (quitDialog) {
																quitDialog.SetActive (true);
																isRatus = true;
														}
												} else {
														if (quitDialog) {
																quitDialog.GetComponent<Animator> ().SetTrigger ("on");
																isRatus = false;
														}
												}
										}
								} else {
										// For nextLevel 1 or 2, shows a cached Chartboost
										// interstitial; otherwise it caches one for later and
										// falls back to the AdMob object's interstitial.
										if (notAd == false) {
												if (nextLevel == 1) {
														if (Chartboost.hasInterstitial (CBLocation.MainMenu)) {
																Chartboost.showInterstitial (CBLocation.MainMenu);
														} else {
																Debug.Log ("Cb Pangay failover from Main Menu");
																Chartboost.cacheInterstitial (CBLocation.MainMenu);
																GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
														}
												}
												if (nextLevel == 2) {
														if (Chartboost.hasInterstitial (CBLocation.GameLoopEnd)) {
																Chartboost.showInterstitial (CBLocation.GameLoopEnd);
														} else {
																Debug.Log ("Cb Pangay failover from Main Menu");
																Chartboost.cacheInterstitial (CBLocation.GameLoopEnd);
																GameObject.Find ("AdMob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
														}
												}
										
										}
										// Loads the scene right after the ad call, whether or not
										// an ad appeared.
										Application.LoadLevel (nextLevel);
								}
						}
				}
		
		}
}
