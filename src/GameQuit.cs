using UnityEngine;

/// <summary>
/// Exits the app on a tap-release unless a dialog is open.
/// </summary>
public class GameQuit : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.isClickedUp_2D(GetComponent<Collider2D>()) && !AppController.isDialogue)
        {
            Application.Quit();
            // Runs after Application.Quit; in a player build the app may close before the sound
            // plays.
            Utility.SoundPollInitCall();
        }
	}
}
