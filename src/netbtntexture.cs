/*
 * Switches the panel to stickers. When enabled with coloringCheck set, or when its own 2D collider
 * is clicked while no dialogue is open, it shows stickerScroll and hides textureScroll.
 */
using UnityEngine;
public class netbtntexture : MonoBehaviour {

	public GameObject textureScroll;
	public GameObject stickerScroll;
	public bool coloringCheck = false;

	void OnEnable(){
		if (coloringCheck) {
			stickerScroll.SetActive (true);
			textureScroll.SetActive (false);
		}
	}
	void Update(){

		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && !AppController._isDialogue) {
			stickerScroll.SetActive (true);
			textureScroll.SetActive (false);
		}
	}
}
