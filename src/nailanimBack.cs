/*
 * Handles picking and then coloring one of five nail objects (thumb, index1 to index4). Each
 * S1Done to S5Done method takes its nail and moves it under the finger holder at the world origin.
 * It then starts the nail's two coloring components, freezes this object's Animator and sets that
 * nail's static flag, f1 to f5; newPinchZoom reads these flags to pick its drag bounds. The
 * S1Done1 to S5Done5 methods end coloring for the same nail, show its ring object and may show an
 * interstitial ad through ShowAd. Start clears all five flags first.
 */
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;
public class nailanimBack : MonoBehaviour {

	/// <summary>
	/// Animator bool parameter names: S1Done clears s1, S2Done clears s2, and so on through S5Done
	/// with s5.
	/// </summary>
	public string s1, s2, s3, s4, s5;
	public GameObject thumb, index1, index2, index3,index4;
	/// <summary>
	/// Once a nail is chosen, selcObj is pushed off to local (0, -12, -12) and coloringObj is
	/// shown; fingerColObj is shown later, in the finish step.
	/// </summary>
	public GameObject selcObj, coloringObj, fingerColObj;

	/// <summary>
	/// Rings are paired one to one with the nails: fingerring1 with thumb, fingerring2 with index1,
	/// and so on to fingerring5 with index4.
	/// </summary>
	public GameObject  fingerring1, fingerring2, fingerring3, fingerring4, fingerring5;

	public GameObject finger;
	/// <summary>
	/// Local position the chosen nail had before it was moved under finger; each SnDone overwrites
	/// it.
	/// </summary>
	public Vector3 nailPos;

	/// <summary>
	/// Static, so every instance of this class and newPinchZoom share one set. Only f1 has an
	/// initializer; the others start false by default. Each is set true by its matching SnDone.
	/// </summary>
	public static bool f1 = false, f2, f3, f4, f5;
	public GameObject nailPolishObject;

	public bool isAd , isMatching;


	public static int counter;
	/// <summary>
	/// Static values outlive a scene reload, so the shared flags are cleared here to keep a new
	/// instance from seeing the previous nail's flag.
	/// </summary>
	void Start() {
		f1 = false;
		f2 = false;
		f3 = false;
		f4 = false;
		f5 = false;
	}

	void Update() {
	}

	void CallFunction() {
	}

	void S1Done() {

		// Read before the reparenting below changes what localPosition is measured against.
		nailPos = thumb.transform.localPosition;
		
			gameObject.GetComponent<Animator>().SetBool(s1, false);

			finger.SetActive(true);
			// Setting parent keeps the world position, so the next three lines pin scale, rotation
			// and world position to a known pose.
			thumb.transform.parent = finger.transform;
			thumb.transform.localScale = Vector3.one;
			thumb.transform.rotation = Quaternion.identity;
			thumb.transform.position = Vector3.zero;
        // In matching mode the last child is left in place: with 7 children the loop moves
        // children 0 to 5 and skips child 6. Otherwise every child goes to the same fixed world
        // point.
        if (AppController.isMatching) {
            for (int i = 0; i < thumb.transform.childCount-1; i++) {
                thumb.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
            }
        } else if(!AppController.isMatching){
            for (int i = 0; i < thumb.transform.childCount; i++) {
                thumb.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
            }
        }
			CallFunction();
			// Children 4 and 5 must exist and carry newColoring; awake() is called directly to
			// start coloring this nail.
			thumb.transform.GetChild(4).GetComponent<newColoring>().awake();
			thumb.transform.GetChild(5).GetComponent<newColoring>().awake();

			coloringObj.SetActive(true);


			 // Marks the thumb as the active nail for newPinchZoom's bounds check.
			 f1 = true;
			// Speed 0 freezes the Animator on its current frame, so the nail stays posed.
			GetComponent<Animator>().speed = 0;
			selcObj.transform.localPosition = new Vector3(0f, -12f, -12f);
	}


	/// <summary>
	/// Same steps as S1Done, applied to index1 with s2, setting f2.
	/// </summary>
	void S2Done() {
		nailPos = index1.transform.localPosition;
		{
			gameObject.GetComponent<Animator>().SetBool(s2, false);

			finger.SetActive(true);
			index1.transform.parent = finger.transform;
			index1.transform.localScale = Vector3.one;
			index1.transform.rotation = Quaternion.identity;
			index1.transform.position = Vector3.zero;
            if (AppController.isMatching) {
                for (int i = 0; i < index1.transform.childCount - 1; i++) {
                    index1.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            } else if (!AppController.isMatching) {
                for (int i = 0; i < index1.transform.childCount; i++) {
                    index1.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            }
            CallFunction();
			index1.transform.GetChild(4).GetComponent<newColoring>().awake();
			index1.transform.GetChild(5).GetComponent<newColoring>().awake();

			coloringObj.SetActive(true);


			 f2 = true;
			GetComponent<Animator>().speed = 0;
			selcObj.transform.localPosition = new Vector3(0f, -12f, -12f);
		}
	}


	/// <summary>
	/// Same steps as S1Done, applied to index2 with s3, setting f3.
	/// </summary>
	void S3Done() {

		nailPos = index2.transform.localPosition;
		{
			gameObject.GetComponent<Animator>().SetBool(s3, false);

			finger.SetActive(true);
			index2.transform.parent = finger.transform;
			index2.transform.localScale = Vector3.one;
			index2.transform.rotation = Quaternion.identity;
			index2.transform.position = Vector3.zero;
            if (AppController.isMatching) {
                for (int i = 0; i < index2.transform.childCount - 1; i++) {
                    index2.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            } else if (!AppController.isMatching) {
                for (int i = 0; i < index2.transform.childCount; i++) {
                    index2.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            }
            CallFunction();
			index2.transform.GetChild(4).GetComponent<newColoring>().awake();
			index2.transform.GetChild(5).GetComponent<newColoring>().awake();

			coloringObj.SetActive(true);


			 f3 = true;
			GetComponent<Animator>().speed = 0;
			selcObj.transform.localPosition = new Vector3(0f, -12f, -12f);
		}
	}


	/// <summary>
	/// Same steps as S1Done, applied to index3 with s4, setting f4.
	/// </summary>
	void S4Done() {
		nailPos = index3.transform.localPosition;
		{
			gameObject.GetComponent<Animator>().SetBool(s4, false);

			finger.SetActive(true);
			index3.transform.parent = finger.transform;
			index3.transform.localScale = Vector3.one;
			index3.transform.rotation = Quaternion.identity;
			index3.transform.position = Vector3.zero;
            if (AppController.isMatching) {
                for (int i = 0; i < index3.transform.childCount - 1; i++) {
                    index3.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            } else if (!AppController.isMatching) {
                for (int i = 0; i < index3.transform.childCount; i++) {
                    index3.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            }
			CallFunction();
			index3.transform.GetChild(4).GetComponent<newColoring>().awake();
			index3.transform.GetChild(5).GetComponent<newColoring>().awake();

			coloringObj.SetActive(true);


			 f4 = true;
			GetComponent<Animator>().speed = 0;
			selcObj.transform.localPosition = new Vector3(0f, -12f, -12f);
		}
	}


	/// <summary>
	/// Same steps for index4 with s5, setting f5; here CallFunction runs after the coloring
	/// components start rather than before.
	/// </summary>
	void S5Done() {
		nailPos = index4.transform.localPosition;
		{
			gameObject.GetComponent<Animator>().SetBool(s5, false);

			finger.SetActive(true);
			index4.transform.parent = finger.transform;
			index4.transform.localScale = Vector3.one;
			index4.transform.rotation = Quaternion.identity;
			index4.transform.position = Vector3.zero;
            if (AppController.isMatching) {
                for (int i = 0; i < index4.transform.childCount - 1; i++) {
                    index4.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            } else if (!AppController.isMatching) {
                for (int i = 0; i < index4.transform.childCount; i++) {
                    index4.transform.GetChild(i).transform.position = new Vector3(-0.02f, 0.66f, 0f);
                }
            }
			index4.transform.GetChild(4).GetComponent<newColoring>().awake();
			index4.transform.GetChild(5).GetComponent<newColoring>().awake();
			CallFunction();

			coloringObj.SetActive(true);


			 f5 = true;
			GetComponent<Animator>().speed = 0;
			selcObj.transform.localPosition = new Vector3(0f, -12f, -12f);
		}
	}

	/// <summary>
	/// Finishes the thumb: may show an ad, turns off both coloring components so input no longer
	/// paints it, and reveals fingerring1 with its sprite and first child hidden.
	/// </summary>
	void S1Done1() {

		ShowAd();

		thumb.transform.GetChild(4).GetComponent<newColoring>().enabled = false;
		thumb.transform.GetChild(5).GetComponent<newColoring>().enabled = false;
		fingerColObj.SetActive(true);
		fingerring1.SetActive(true);
		// Outside matching mode the ring becomes clickable. In matching mode its collider is left
		// as it was and ClickCamera.count goes up by one per finished nail instead.
		if (!AppController.isMatching) {
			fingerring1.GetComponent<Collider2D> ().enabled = true;
		}
		if (AppController.isMatching) {
			ClickCamera.count++;
		}
		fingerring1.GetComponent<SpriteRenderer>().enabled = false;
		fingerring1.transform.GetChild(0).gameObject.SetActive(false);
	}
	/// <summary>
	/// Same finish steps for index1 and fingerring2.
	/// </summary>
	void S2Done2() {

		ShowAd();

		index1.transform.GetChild(4).GetComponent<newColoring>().enabled = false;
		index1.transform.GetChild(5).GetComponent<newColoring>().enabled = false;
		fingerColObj.SetActive(true);
		fingerring2.SetActive(true);
		if (!AppController.isMatching) {
			fingerring2.GetComponent<Collider2D> ().enabled = true;
		}
		if (AppController.isMatching) {
			ClickCamera.count ++;
		}
		fingerring2.GetComponent<SpriteRenderer>().enabled = false;
		fingerring2.transform.GetChild(0).gameObject.SetActive(false);
	}
	/// <summary>
	/// Same finish steps for index2 and fingerring3.
	/// </summary>
	void S3Done3() {

		ShowAd();

		index2.transform.GetChild(4).GetComponent<newColoring>().enabled = false;
		index2.transform.GetChild(5).GetComponent<newColoring>().enabled = false;
		fingerColObj.SetActive(true);
		fingerring3.SetActive(true);

		if (!AppController.isMatching) {
			fingerring3.GetComponent<Collider2D> ().enabled = true;
		}
		if (AppController.isMatching) {
			ClickCamera.count++;
		}
		fingerring3.GetComponent<SpriteRenderer>().enabled = false;
		fingerring3.transform.GetChild(0).gameObject.SetActive(false);
	}
	/// <summary>
	/// Same finish steps for index3 and fingerring4.
	/// </summary>
	void S4Done4() {

		ShowAd();

		index3.transform.GetChild(4).GetComponent<newColoring>().enabled = false;
		index3.transform.GetChild(5).GetComponent<newColoring>().enabled = false;
		fingerColObj.SetActive(true);
		fingerring4.SetActive(true);
		if (!AppController.isMatching) {
			fingerring4.GetComponent<Collider2D> ().enabled = true;
		}
		if (AppController.isMatching) {
			ClickCamera.count++;
		}
		fingerring4.GetComponent<SpriteRenderer>().enabled = false;
		fingerring4.transform.GetChild(0).gameObject.SetActive(false);
	}
	/// <summary>
	/// Same finish steps for index4 and fingerring5.
	/// </summary>
	void S5Done5() {
		
		ShowAd();
		
		index4.transform.GetChild(4).GetComponent<newColoring>().enabled = false;
		index4.transform.GetChild(5).GetComponent<newColoring>().enabled = false;
		fingerColObj.SetActive(true);
		fingerring5.SetActive(true);

		if (!AppController.isMatching) {
			fingerring5.GetComponent<Collider2D> ().enabled = true;
		}
		if (AppController.isMatching) {
			ClickCamera.count++;
		}
		fingerring5.GetComponent<SpriteRenderer>().enabled = false;
		fingerring5.transform.GetChild(0).gameObject.SetActive(false);
	}

	/// <summary>
	/// Acts only when both flags are set; isMatching here is this component's field, not
	/// AppController.isMatching.
	/// </summary>
	private void ShowAd(){
		if (isAd && isMatching){
			// If Chartboost has a GameLoopEnd interstitial ready, it is shown. Otherwise one is
			// requested for next time, and the Google Mobile Ads interstitial on the scene object
			// named AdMob is shown instead. That path needs the object and its component to exist.
			if (Chartboost.hasInterstitial(CBLocation.GameLoopEnd)){
				Chartboost.showInterstitial(CBLocation.GameLoopEnd);
			}else {
				Debug.Log("Cb Pangay failover from GameLoopEnd");
				Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
				GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
			}
		}
	}
}
