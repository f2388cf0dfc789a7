using UnityEngine;

public class QuitDialogCancel : MonoBehaviour {

	public GameObject parent;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClickedUp_2D(GetComponent <Collider2D>()) && AppController._isDialogue){
			// Clearing isRatus lets Play and Sound react to clicks again.
			EscapeScript.isRatus = false;
			parent.GetComponent <Animator>().SetTrigger ("on");
			Utility.SoundPollInitCall();
		}
	}
}
