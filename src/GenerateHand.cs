using UnityEngine;

/// <summary>
/// The "match the nail" screen. While it is in the scene AppController.isMatching is on. It shows
/// the target design on targetNails and holds the rules that compare the player's nail with the
/// current finger of AppController.curentHand.
/// </summary>
public class GenerateHand : MonoBehaviour {

	public GameObject[] targetNails;

	static GenerateHand instance;
	// Stones of the current finger already matched; reset when the finger changes.
	static bool[] stoneMatched;
	static Hand.Finger stoneFinger;

	const float positionTolerance = 0.3f;
	const float rotationTolerance = 15f;
	const float sizeTolerance = 0.15f;
	const float scaleTolerance = 0.1f;

	void Awake () {
		instance = this;
		stoneFinger = null;
	}
	void OnEnable () {
		AppController.isMatching = true;
	}
	void OnDisable () {
		AppController.isMatching = false;
	}

	/// <summary>
	/// Puts the design layer on the target hand's nails.
	/// </summary>
	public static void ChangeSprite(Sprite design){
		foreach (GameObject nail in instance.targetNails) {
			nail.GetComponent<SpriteRenderer> ().sprite = design;
		}
	}

	static Hand.Finger CurrentFinger(){
		return AppController.curentHand.fingers [AppController.previousFinger];
	}

	/// <summary>
	/// The chosen polish colour number against the current finger's.
	/// </summary>
	public static bool match(int value){
		return CurrentFinger ().colorNumber == value;
	}

	/// <summary>
	/// Texture number, its colour and its scale against the current finger's texture.
	/// </summary>
	public static bool match(Vector3 scale, int texture, int colour){
		Hand.Finger f = CurrentFinger ();
		return f.textureNumber != -1 && texture == f.textureNumber && colour == f.textureColorNumber
			&& Mathf.Abs (scale.x - f.textureScale.x) <= scaleTolerance;
	}

	/// <summary>
	/// Sticker number, position, rotation about z and size against the current finger's sticker.
	/// </summary>
	public static bool match(Vector3 position, Vector3 euler, Vector3 scale, int item){
		Hand.Finger f = CurrentFinger ();
		return item == f.stickerNumber && Near (position, euler, scale, f.stickerPosition, f.stickerRotation, f.stickerSize);
	}

	/// <summary>
	/// The index of the finger's unmatched stone that this one matches, -(index + 2) when it is the
	/// last unmatched stone, or -1 when none matches.
	/// </summary>
	public static int matchStone(Vector3 position, Vector3 euler, Vector3 scale, int item){
		Hand.Finger f = CurrentFinger ();
		if (stoneFinger != f) {
			stoneFinger = f;
			stoneMatched = new bool[f.stoneNumber.Length];
		}
		for (int i = 0; i < f.stoneNumber.Length; i++) {
			if (!stoneMatched [i] && f.stoneNumber [i] == item && Near (position, euler, scale, f.stonPosition [i], f.stoneRotation [i], f.stoneSize [i])) {
				stoneMatched [i] = true;
				return System.Array.IndexOf (stoneMatched, false) == -1 ? -(i + 2) : i;
			}
		}
		return -1;
	}

	static bool Near(Vector3 position, Vector3 euler, Vector3 scale, Vector3 targetPosition, Vector3 targetRotation, Vector3 targetSize){
		return Vector2.Distance (position, targetPosition) <= positionTolerance
			&& Mathf.Abs (Mathf.DeltaAngle (euler.z, targetRotation.z)) <= rotationTolerance
			&& Mathf.Abs (scale.x - targetSize.x) <= sizeTolerance && Mathf.Abs (scale.y - targetSize.y) <= sizeTolerance;
	}
}
