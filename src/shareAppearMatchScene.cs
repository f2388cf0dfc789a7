/*
 * Shows the share object whenever this component is enabled and hides it when disabled. Its
 * Animator is switched on only when clickNail.fingCount is exactly 5.
 */
using UnityEngine;

public class shareAppearMatchScene : MonoBehaviour {

	public GameObject share;
	void OnEnable () {

		if (share != null) {
			share.SetActive (true);

		}

	

		if (clickNail.fingCount == 5 && share != null) {
			share.GetComponent<Animator>().enabled=true;
		}
	}

	void OnDisable(){

		if (share != null) {
			share.SetActive (false);
			
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
