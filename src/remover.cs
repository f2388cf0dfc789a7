/*
 * A tap toggles the remover tab: turning it on stops painting and sets AppController.isRemover,
 * turning it off reverses both, and the tab sprite swaps each time.
 */
using UnityEngine;

public class remover : MonoBehaviour {
	public Sprite orignaltabColor;
	public Sprite tabColor;

	/// <summary>
	/// Static so selectNailPolish can switch the tab off from outside.
	/// </summary>
	public static bool imtabbed = false;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {



		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (!imtabbed) {

				AppController.isReadyToPaint = false;
				AppController.isRemover = true;

				imtabbed = true;
				GetComponent<SpriteRenderer> ().sprite = tabColor;

			} else {

				AppController.isReadyToPaint = true;
				AppController.isRemover = false;

				imtabbed = false;
				GetComponent<SpriteRenderer> ().sprite = orignaltabColor;
			}
			Invoke ("Fun", 0.1f);
			// Grows by 0.3 at once; Fun, invoked 0.1 seconds later, takes the 0.3 back.
			transform.localScale = new Vector3 (transform.localScale.x + 0.3f, transform.localScale.y + 0.3f, transform.localScale.z);

		}
	}

	void Fun(){
		transform.localScale = new Vector3 (transform.localScale.x - 0.3f, transform.localScale.y - 0.3f, transform.localScale.z);
	}

}
