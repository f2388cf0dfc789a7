/*
 * Handles a tap on this object's 2D collider to move on to the texture step. A tap counts only
 * when no dialogue is open and the static imclicked latch is clear. The handler then sets the
 * latch, turns off painting and remover mode, and restores the remover button's sprite. It shows
 * the texture view for the first raised nailanimBack flag and hides coloringObj. Start and
 * OnEnable clear the latch, so enabling any instance allows one more handled tap.
 */
using UnityEngine;

public class nextBtn : MonoBehaviour {
    public bool ils;
    public bool nailPolish;
    public GameObject designScrol, nexBtn;
    public GameObject[] myShineforColoring;
    public GameObject[] myTextureforColoring;
    public GameObject textureScrol, textureMain, coloringObj, thumbtexture, index1Texture, index2Texture, index3Texture, index4Texture;
    public GameObject f1, f2, f3, f4, f5;
    /// <summary>
    /// Static latch shared by all instances: once any nextBtn handles a tap, every instance ignores
    /// taps until one of them is enabled or started again.
    /// </summary>
    public static bool imclicked;
    public GameObject removerBtn;
    public Sprite removerUp;
    public bool integrateWork;
    public SpriteRenderer sp;
    public GameObject im;

	void Start () {
        imclicked = false;	
	}
	
	// Update is called once per frame
	void Update () {
        if(Utility.isClicked_2D(GetComponent<Collider2D>()) && !AppController._isDialogue && !imclicked){
			if(ils)
            {
                designScrol.SetActive(true);
                this.nexBtn.SetActive(true);
            }
            if(nailPolish)
            {
                designScrol.SetActive(false);
                this.gameObject.SetActive(false);

            }
            if(integrateWork)
            {
				// Works on the second-to-last child of im's second child. For example, with five
				// children it uses index 3: it shows that child, moves it to a fixed position and
				// gives it sp's sprite.
				if (im.transform.GetChild(1).gameObject.transform.GetChild(im.transform.GetChild(1).gameObject.transform.childCount - 2).gameObject != null) {
					im.transform.GetChild(1).gameObject.transform.GetChild (im.transform.GetChild (1).gameObject.transform.childCount - 2).gameObject.SetActive (true);
					im.transform.GetChild(1).gameObject.transform.GetChild (im.transform.GetChild (1).gameObject.transform.childCount - 2).gameObject.transform.GetComponent<RectTransform> ().position = new Vector3 (-0.01999999f, 0.76f, 0f);
				}
				im.transform.GetChild(1).gameObject.transform.GetChild(im.transform.GetChild(1).gameObject.transform.childCount - 2).gameObject.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image>().sprite = sp.sprite;
			
            }
            imclicked = true;
            AppController.isReadyToPaint = false;
            AppController.isRemover = false;
            removerBtn.GetComponent<SpriteRenderer>().sprite = removerUp;
            // This is an else-if chain, so only the first raised flag in the order f1 to f5 is
            // handled. Each branch does nothing when its texture field is unassigned.
            if(nailanimBack.f1){

                if(thumbtexture != null){
                    f1.transform.position = new Vector3(0, 0.81f, 0);
                    thumbtexture.SetActive(true);
                }
			   
            }
            else if(nailanimBack.f2){

                if(index1Texture != null){
                    f2.transform.position = new Vector3(0, 0.81f, 0);
                    index1Texture.SetActive(true);
                }
			
            }
            else if (nailanimBack.f3)
            {

                if(index2Texture != null){
                    f3.transform.position = new Vector3(0, 0.81f, 0);
                    index2Texture.SetActive(true);
                }
			
            }
            else if (nailanimBack.f4)
            {
    
                if (index3Texture != null)
                {
                    f4.transform.position = new Vector3(0 , 0.81f , 0);	
                    index3Texture.SetActive(true);
                }
			
            }
            else if (nailanimBack.f5)
            {

                if (index4Texture != null)
                {
                    f5.transform.position = new Vector3(0 , 0.81f , 0);
                    index4Texture.SetActive(true);
                }
			
            }
            // These run for every handled tap, whichever flag was raised; textureMain is optional,
            // but textureScrol and coloringObj must be assigned.
            textureScrol.SetActive(true);
            if (textureMain != null)
            {
            	textureMain.SetActive(true);
            }
            coloringObj.SetActive(false);      
        }	
	}
    void OnEnable()
    {
        imclicked = false;
    }
    void OnDisable()
    {
        // Only the nailPolish variant does this: it disables the newColoring1 component on nexBtn
        // each time this object is turned off.
        if(nailPolish){
           this.nexBtn.GetComponent<newColoring1>().enabled = false;
        }
    }
}
