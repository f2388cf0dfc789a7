/*
 * On a click release with no dialogue open, fires the parent's "on" trigger, clears
 * EscapeScript.isRatus, calls Utility.SoundPollInitCall, and quits if isQuit is set.
 */
using UnityEngine;

public class CancelDialog : MonoBehaviour {

	public GameObject parent;
	public bool isQuit = false;
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.isClickedUp_2D(GetComponent<Collider2D>())&& !AppController.isDialogue)
        {

		parent.GetComponent<Animator> ().SetTrigger ("on");

		EscapeScript.isRatus = false;
	

            Utility.SoundPollInitCall();
            if (isQuit)
            Application.Quit();
     	}
	}
}
