using UnityEngine;

/// <summary>
/// Keeps AppController._isDialogue true while this object is enabled, which blocks the scroller
/// taps.
/// </summary>
public class DialogCancel1 : MonoBehaviour {

	public GameObject parent;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDisable(){
		AppController._isDialogue = false;
		// Disabling this also hides the parent, so the dialog flag and the dialog close together.
		parent.SetActive (false);
	}
	void OnEnable(){
		AppController._isDialogue = true;
	}
}
