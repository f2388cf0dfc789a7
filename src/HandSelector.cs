/*
 * A button handler that stores a hand from AllHands.allHands, with its index, as AppController's
 * current hand and then shows curtin. On Start, if a hand is already chosen, each of its fingers
 * shows its data.
 */
using UnityEngine;

public class HandSelector : MonoBehaviour {

	public int HandNumber;
	public GameObject curtin;
	public bool isLock;
	// Use this for initialization
	void Start () {
		if (AppController.curentHand != null) {
			showCuretHand ();
		}


	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void OnClick(){

		// Locked entries respond only when the PlayerPrefs integer keyed by this object's name
		// equals 1.
		if (isLock) {
			if(PlayerPrefs.GetInt(gameObject.name)==1){
				
				AppController.curentHand=AllHands.allHands[HandNumber];
				AppController.CurentHandNumber=HandNumber;
				curtin.SetActive(true);
			}
		} else {
			AppController.curentHand=AllHands.allHands[HandNumber];
			AppController.CurentHandNumber=HandNumber;
			curtin.SetActive(true);
		}




	}


	public void showCuretHand(){
	
		foreach(Hand.Finger f in AppController.curentHand.fingers) {
			f.ShowFingerData();
		}
	}
	

}
