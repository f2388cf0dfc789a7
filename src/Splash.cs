/*
 * Loads scene index 1 when this object's 2D collider is clicked.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	void Update () {
		if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
			Application.LoadLevel(1);
		}
	}
}
