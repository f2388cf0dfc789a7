/*
 * Toggles AppController.isSound when this collider is released, unless EscapeScript.isRatus is
 * set. The button is shown only while sound is off.
 */
using UnityEngine;

public class Sound : MonoBehaviour {

	public GameObject button;

	/// <summary>
	/// Awake syncs the button with the stored flag before any Update runs.
	/// </summary>
	void Awake(){
		if(AppController.isSound){
			button.SetActive (false);
		}else{
			button.SetActive (true);
		}
	}
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(!EscapeScript.isRatus){
			if(Utility.isClickedUp_2D(GetComponent <Collider2D>())){
				if(AppController.isSound){
					Utility.SoundPollInitCall();
					AppController.isSound = false;
					button.SetActive (true);
				}else{
					AppController.isSound = true;
					button.SetActive (false);
				}
			}
		}
	}
}
