/*
 * Drives a texture button. Pressing it loads a matching sprite from Resources onto whichever nail
 * images the nailanimBack flags select, and stores the button's number in
 * AppController.myTexturename. During matching mode, Update keeps checking that choice through
 * GenerateHand.match and plays the final animation once it succeeds. OnEnable resets the shared
 * selection to -1 and reloads the button's own scroller image.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// this script is used on Texure Button present on type panel
/// Change the Texture on Finger Nail According to Button
/// 
/// </summary>
public class textureChange : MonoBehaviour {

	public GameObject textureOnNail;
	public GameObject texture1;
	public GameObject texture2;
	public GameObject texture3;
	public GameObject texture4;
	public GameObject finalAnim;
	public GameObject pivot;
	public string pathForNailTexture;
	public string pathForScroller;
	/// <summary>
	/// Parsed from the GameObject name; int.TryParse leaves 0 when the name is not a whole number.
	/// </summary>
	int textureNum ;

	static public bool matchingDone ;
	/// <summary>
	/// Static and shared by every button, so one success blocks further texture changes on all of
	/// them until one is enabled again.
	/// </summary>
	public static bool istextureMatch ;


	void Start(){
		istextureMatch = false;
	}


	void Update(){
		if (AppController.isMatching) {
			// Checking istextureMatch first keeps the success steps from repeating every frame
			// once a match is found.
			if( !istextureMatch &&  GenerateHand.match (AppController.myTextureScale, AppController.myTexturename, AppController.myTextureColorNum)) {
				Debug.Log (textureNum);

				Debug.Log (AppController.myTexturename + " match");

                // Disables the pivot's collider so it no longer takes 2D hits after the match.
                pivot.GetComponent<Collider2D>().enabled = false;
                finalAnim.SetActive (true);
                istextureMatch = true;
			}
		}
	}

	public void Texturechange () {

        if (AppController.isMatching) {
			PivotControl.myDefaultColor = true;
		}
			
        // Changes are allowed outside matching mode, or inside it only until a match has been
        // made.
        if (!AppController.isMatching || (AppController.isMatching && !istextureMatch)) {

            if (AppController._isDialogue == false) {

                if (AppController.isMusic) {
                    GetComponent<AudioSource>().Play();
                }

                // The f1 to f5 flags are checked independently, so if several are set, each
                // selected nail gets the same sprite and the same number.
                if (nailanimBack.f1) {
                    textureOnNail.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathForNailTexture + gameObject.GetComponent<Image>().sprite.name);

                    //set nail texture number
                    int.TryParse(gameObject.name, out textureNum);
                    AppController.myTexturename = textureNum;
                }
                if (nailanimBack.f2) {
                    texture1.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathForNailTexture + gameObject.GetComponent<Image>().sprite.name);

                    //set nail texture number
                    int.TryParse(gameObject.name, out textureNum);
                    AppController.myTexturename = textureNum;

                }
                if (nailanimBack.f3) {
                    texture2.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathForNailTexture + gameObject.GetComponent<Image>().sprite.name);

                    //set nail texture number
                    int.TryParse(gameObject.name, out textureNum);
                    AppController.myTexturename = textureNum;
                }
                if (nailanimBack.f4) {
                    texture3.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathForNailTexture + gameObject.GetComponent<Image>().sprite.name);

                    //set nail texture number
                    int.TryParse(gameObject.name, out textureNum);
                    AppController.myTexturename = textureNum;
                }
                if (nailanimBack.f5) {
                    texture4.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathForNailTexture + gameObject.GetComponent<Image>().sprite.name);

                    //set nail texture number
                    int.TryParse(this.gameObject.name, out textureNum);
                    AppController.myTexturename = textureNum;
                }
            }

        }
    }

	void OnEnable(){
        AppController.myTexturename = -1;
        AppController.myTextureColorNum = -1;
        Debug.Log(AppController.myTexturename+" main");
		istextureMatch = false;
		// For a button named 3 this loads pathForScroller followed by (3); Resources.Load gives
		// null if nothing is at that path.
		gameObject.GetComponent<Image> ().sprite = Resources.Load<Sprite> (pathForScroller  + "(" + gameObject.name + ")");
	}

}
