using UnityEngine;

/// <summary>
/// The hint hand of the matching screen: it points at a finger not chosen yet, hides once one is
/// chosen, and each decorating stage shows its own hint.
/// </summary>
public class nailSelectionTutorial : MonoBehaviour {

	public GameObject hand;
	// The fingers' tap targets, in finger order.
	public GameObject[] fingers;
	// The hints of stage 1 (texture), 2 (sticker) and 3 (stones).
	public GameObject[] hints;

	static nailSelectionTutorial instance;
	static bool[] chosen;

	void Awake () {
		instance = this;
		chosen = new bool[fingers.Length];
	}

	void Start () {
		ShowHand ();
	}

	public static void ShowHand(){
		ChangeHint (0);
		for (int i = 0; i < chosen.Length; i++) {
			if (!chosen [i]) {
				instance.hand.transform.position = instance.fingers [i].transform.position;
				instance.hand.SetActive (true);
				return;
			}
		}
		instance.hand.SetActive (false);
	}

	public static void FingerSelection(int finger){
		chosen [finger] = true;
		instance.hand.SetActive (false);
	}

	public static void ChangeHint(int stage){
		for (int i = 0; i < instance.hints.Length; i++) {
			instance.hints [i].SetActive (i == stage - 1);
		}
	}
}
