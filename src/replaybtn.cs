/*
 * On each tap of this object's 2D collider, destroys every GameObject tagged stickers.
 */
using UnityEngine;

public class replaybtn : MonoBehaviour {
    public GameObject[] myShineforColoring;
    public GameObject[] myTextureforColoring;
    public GameObject[] textures;
    public GameObject maintexture,textureObj,fingerClickObjs,fingerObj,selectionObj;
    public GameObject[] nails;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(Utility.isClicked_2D(GetComponent<Collider2D>())){
           
            // FindGameObjectsWithTag returns only active objects, so hidden stickers are kept.
            // Destroy removes each sticker at the end of the frame.
            GameObject[] allStickers = GameObject.FindGameObjectsWithTag("stickers");

			foreach (GameObject sticker in allStickers) {
				GameObject.Destroy (sticker);
          
			}
        }

	}
}
