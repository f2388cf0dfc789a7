using UnityEngine;

/// <summary>
/// Pointer helpers shared by the scripts. Mouse button 0 and touch 0 both count as the pointer.
/// </summary>
public static class Utility {

	static AudioSource clickSource;

	/// <summary>
	/// True on the frame the pointer goes down with its world point inside the enabled collider.
	/// </summary>
	public static bool isClicked_2D(Collider2D col){
		if (col == null) {
			return false;
		}
		bool down = Input.GetMouseButtonDown (0) || (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began);
		return down && col.OverlapPoint (getPositionVector2 ());
	}

	/// <summary>
	/// True on the frame the pointer is released over the collider.
	/// </summary>
	public static bool isClickedUp_2D(Collider2D col){
		if (col == null) {
			return false;
		}
		bool up = Input.GetMouseButtonUp (0) || (Input.touchCount > 0 && (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled));
		return up && col.OverlapPoint (getPositionVector2 ());
	}

	/// <summary>
	/// True on every frame from the press up to and including the release frame.
	/// </summary>
	public static bool isTouched(){
		return Input.touchCount > 0 || Input.GetMouseButton (0) || Input.GetMouseButtonUp (0);
	}

	/// <summary>
	/// The phase of touch i; with the mouse, down is Began, held and moved is Moved, held still is
	/// Stationary and up is Ended. With no pointer at all it gives Canceled.
	/// </summary>
	public static TouchPhase getTouched_Phase2D(int i){
		if (Input.touchCount > i) {
			return Input.GetTouch (i).phase;
		}
		if (Input.GetMouseButtonDown (0)) {
			return TouchPhase.Began;
		}
		if (Input.GetMouseButtonUp (0)) {
			return TouchPhase.Ended;
		}
		if (Input.GetMouseButton (0)) {
			if (Input.GetAxis ("Mouse X") != 0 || Input.GetAxis ("Mouse Y") != 0) {
				return TouchPhase.Moved;
			}
			return TouchPhase.Stationary;
		}
		return TouchPhase.Canceled;
	}

	/// <summary>
	/// The pointer's world position, through Camera.main.
	/// </summary>
	public static Vector2 getPositionVector2(){
		Vector3 screen = Input.touchCount > 0 ? (Vector3)Input.GetTouch (0).position : Input.mousePosition;
		Vector3 world = Camera.main.ScreenToWorldPoint (screen);
		return new Vector2 (world.x, world.y);
	}

	/// <summary>
	/// Plays the button click, only while AppController.isSound is on. The click source is made
	/// on first use, with the click clip of Resources "Sounds/click", and kept across scene loads.
	/// </summary>
	public static void SoundPollInitCall(){
		if (!AppController.isSound) {
			return;
		}
		if (clickSource == null) {
			GameObject poll = new GameObject ("SoundPoll");
			Object.DontDestroyOnLoad (poll);
			clickSource = poll.AddComponent<AudioSource> ();
			clickSource.clip = Resources.Load<AudioClip> ("Sounds/click");
		}
		clickSource.Play ();
	}
}
