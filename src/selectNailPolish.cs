using UnityEngine;

public class selectNailPolish : MonoBehaviour {
	public GameObject removerBtn;

    public GameObject texture;
	public Sprite newTexture;
	public Sprite removerUp;

	//it call for active other panel if this nail polish in new panel like CAPS
	public activeOtherCaps panel;


    public int index;
	// for check color nail polish is selected or not
	static public bool myColorMatched ;

	// for check this Petal is working category polishPetal or not
	public bool polishWork;
	// for get color from apply background and then assign to nailPolish Button.
	public GameObject apply;

	void Awake () {
	}
	void Start () {
		
	}


	void Update () {
        
    }

    //this is for nail polish panel
    public void NailPolishSelected(){
		if (!polishWork) {
			// Picking a polish turns the remover off and resets its button sprite, so the flag and
			// the button look stay in step.
			remover.imtabbed = false;
			removerBtn.GetComponent<SpriteRenderer> ().sprite = removerUp;
			if (AppController.isMusic) {
				GetComponent<AudioSource> ().Play ();
			}

			panel.ActiveCaps ();
			AppController.isRemover = false;
			// Colour numbers are index plus one, with the last slot wrapping to zero. For example,
			// index 0 gives 1, index 28 gives 29 and index 29 gives 0.
			int value = index + 1;
			if (AppController.isMatching) { // check all polishes avail inside match panel or no
				// processing for 30 polish color avail or not
				if (index == 29) {
					value = 0;
				}
				if (GenerateHand.match (value)) {
					// myColorMatched is static, so all polish buttons share it. The last selection
					// decides it.
					myColorMatched = true;
				} else
					myColorMatched = false;
			}
			AppController.isReadyToPaint = true; //for this value main movable polish are here

			AppController.paintColorSelected = index;

			texture.transform.GetChild (1).GetChild (5).GetComponent<newColoring> ().isColor = true;
			//active submenu select sign up
			transform.GetChild (2).gameObject.SetActive (false);
		} else {   // this is for polish petals applying part

			// The sign at child 2 is shown on every sibling and then hidden on this one, so only
			// the chosen petal differs.
			for (int j = 0; j < transform.parent.gameObject.transform.childCount; j++) {
				transform.parent.gameObject.transform.GetChild (j).gameObject.transform.GetChild (2).gameObject.SetActive (true);
			}
			//active submenu select sign up
			transform.GetChild (2).gameObject.SetActive (false);

			// index must be within the colorValue array of apply's newColoring.
			AppController.c = apply.GetComponent<newColoring> ().colorValue [index];

		}
    }
    //this is for Texture panel

    public void TextureSelected() {
        
		AppController.isRemover = false;
		remover.imtabbed = false;
		removerBtn.GetComponent<SpriteRenderer> ().sprite = removerUp;
		panel.ActiveCaps ();
		// Unlike polish selection, index is matched without the plus-one shift.
		if (AppController.isMatching)
			myColorMatched = GenerateHand.match (index);

		AppController.isReadyToPaint = true; //for this value main movable polish are here


        // The source texture is swapped and isColor is cleared, so the brush paints this texture
        // instead of a flat colour.
        texture.transform.GetChild(1).GetChild(5).GetComponent<newColoring>().originalSpriteTexture = newTexture.texture;

		texture.transform.GetChild (1).GetChild (5).GetComponent<newColoring> ().isColor = false;
        //active submenu select sign up
		transform.GetChild (2).gameObject.SetActive (false);
	}

    private bool CompetitionChk()
    {
        return true;
    }
}
