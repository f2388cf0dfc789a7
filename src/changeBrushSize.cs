using UnityEngine;

/// <summary>
/// This script is used on polish Size button for Match the Nail as Original One 
/// on MatchNail panel
/// here we change brush size (small, medium, Large) custom
/// </summary>
public class changeBrushSize : MonoBehaviour {

	public Sprite brushSize;

	public Sprite orignaltabColor;
	public Sprite tabColor;

	public GameObject texture;
	bool imtabbed;

	void Start(){
		imtabbed = false;
	}


	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (!imtabbed) {

				imtabbed = true;
				GetComponent<SpriteRenderer> ().sprite = tabColor;

			} else {

				imtabbed = false;
				GetComponent<SpriteRenderer> ().sprite = orignaltabColor;
			}
			// The button grows by 0.3 and Fun shrinks it by 0.3 a tenth of a second later. Both
			// steps must use the same amount or the button's size drifts.
			transform.localScale = new Vector3 (transform.localScale.x + 0.3f, transform.localScale.y + 0.3f, transform.localScale.z);
			Invoke ("Fun", 0.1f);

            // The brush is replaced on every click, whether the tab toggles on or off. Children 4
            // and 5 of child 1 must both carry newColoring.
            texture.transform.GetChild(1).GetChild(4).GetComponent<newColoring>().brushTexture = brushSize.texture;
			texture.transform.GetChild (1).GetChild (5).GetComponent<newColoring> ().brushTexture = brushSize.texture;

		}
	}



	void Fun(){
		transform.localScale = new Vector3 (transform.localScale.x - 0.3f, transform.localScale.y - 0.3f, transform.localScale.z);
	}




}
