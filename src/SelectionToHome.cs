/*
 * Returns to scene index 1 when this object's collider is clicked, which also shows a main-menu
 * interstitial. Escape does the same, without an ad, while none of the five referenced panels is
 * active.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.SceneManagement;

public class SelectionToHome : MonoBehaviour {
	public GameObject nailZoom;
	public GameObject IntegrateWorkBriririo;
	public GameObject textureCanvas;
	public GameObject StickersObj;
	public GameObject stonesObj;

	bool detected;

	public bool onAnimationChange;

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown(){
		SceneManager.LoadScene (1);
		// Shows a ready Chartboost ad, or else caches one and falls back to the interstitial on
		// the object named AdMob.
		if (Chartboost.hasInterstitial(CBLocation.MainMenu))
		{Chartboost.showInterstitial(CBLocation.MainMenu);}else{ Debug.Log("Cb Pangay failover from Main Menu");Chartboost.cacheInterstitial(CBLocation.MainMenu);	GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();}													
	}

	void Update () {
	
		// While any of these panels is active in the hierarchy, Escape does nothing here.
		if (Input.GetKeyDown (KeyCode.Escape) &&
		    !nailZoom.activeInHierarchy &&
		    !IntegrateWorkBriririo.activeInHierarchy &&
		    !textureCanvas.activeInHierarchy &&
		    !StickersObj.activeInHierarchy &&
		    !stonesObj.activeInHierarchy
		    ) {
			SceneManager.LoadScene (1);
		}
	}
}
