/*
 * When its 2D collider is clicked, hides the texture scroll, enables both coloring scripts on
 * mainColor, shows the next button and polish, then hides itself.
 */
using UnityEngine;

public class ColorBtnStart : MonoBehaviour {

	public GameObject textureScrol;
	public GameObject mainColor;
	public GameObject nextBtn;
	public GameObject polish;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Utility.isClicked_2D(GetComponent<Collider2D>()))
		{
			textureScrol.SetActive(false);
			mainColor.GetComponent<newColoring1>().enabled = true;
			mainColor.GetComponent<Coloring>().enabled = true;
			nextBtn.SetActive(true);
			polish.SetActive(true);
			// Deactivating itself stops Update, so the swap fires only once until re-enabled.
			gameObject.SetActive(false);
		}
	}
}
