/*
 * Lets the player colour a sprite by stamping a brush texture at a screen position. Start and
 * awake replace the renderer's sprite with a writable copy in which only exact opaque black stays
 * visible. Every other texel becomes near-white with alpha 0. PaintIt and EatIt then map a touch
 * into texel coordinates and either write colour into the copy or set the alpha of the texels they
 * cover. In PaintIt's APPEAR path, changeTexture must run first, because it loads the boundary
 * texture that clips the paint to the outline.
 */
using UnityEngine;

public class newColoring1 : MonoBehaviour {

	/// <summary>
	/// When true, paint fills with a palette colour, or a cleared default colour in remover mode;
	/// when false, it copies texels from originalSpriteTexture.
	/// </summary>
	public bool isColor;
	/// <summary>
	/// Indexed by AppController.paintColorSelected, so that index must lie within this array.
	/// </summary>
	public Color[] colorValue;
	/// <summary>
	/// Sets the stamp's shape: PaintIt APPEAR paints where its alpha is nonzero, the DISAPPEAR
	/// paths only where its alpha is exactly 1.
	/// </summary>
	public Texture2D brushTexture;
	public float timerLimit;
    Sprite tempSprite;
	private float counter = 0;
	bool timerChk = false;
	public GameObject activator;
	/// <summary>
	/// APPEAR writes colour into the copy; DISAPPEAR makes brushed texels transparent, because
	/// awake sets newAlphaValue to 0 for it.
	/// </summary>
	public enum ACTION { // Public to be seen in the editor
		APPEAR,
		DISAPPEAR
	}
	public enum WORK_ON {   // Public to be seen in the editor
		CLICK,
		DRAG
	}
	public  WORK_ON workOn;
	public ACTION action = ACTION.DISAPPEAR;
	public int stepSize = 1;
	Color color = new Color (0, 0, 0, 0);
    public bool isshine;
    public static bool matchingDone;
    Sprite originalSprite;
    /// <summary>
    /// Source of the true colours; changeTexture replaces it with the texture of the renderer's
    /// current sprite.
    /// </summary>
    public Texture2D originalSpriteTexture;
    [HideInInspector]
	public Texture2D maskedSpriteTexture;
	Color colorPixel;
    Color previousMaskedColor;
	/// <summary>
	/// Screen-space bottom-left corner of the sprite; it is subtracted from touches to get an
	/// offset inside the sprite.
	/// </summary>
	Vector2 rectPositionMin;
	Vector2 touchPos;
	Color spritecolor;
	float newAlphaValue;
	public GameObject boundary;
	/// <summary>
	/// Boundary mask for PaintIt APPEAR: texels with alpha 0 here stay transparent. Only
	/// changeTexture assigns it.
	/// </summary>
	Texture2D nugTexture;
	Vector3 lastTouchMovePosition;
	bool started = false;

    //For color brush

    Color[] brushTextureColor1D;
    /// <summary>
    /// Brush alphas indexed [x, y]; EatIt APPEAR reads this instead of brushTexture.
    /// </summary>
    Color[,] brushTextureColor;
	Color maskColor;
	/// <summary>
	/// When set, brushed texels take maskColor instead of the colour read from a texture.
	/// </summary>
	bool isMaskColor = false;
	bool detected;

	/// <summary>
	/// Captures the sprite before awake swaps in the copy, so the source texture stays the artwork.
	/// </summary>
	public void Start () {
        tempSprite = GetComponent<SpriteRenderer>().sprite;
        awake();
    }
	
	/// <summary>
	/// The order is required: CreateDummySprite creates maskedSpriteTexture, and both FirstTime and
	/// the corner calculation then read its size.
	/// </summary>
	public void awake () {
        
        originalSpriteTexture = tempSprite.texture;
		CreateDummySprite ();
		FirstTime();
		Vector2 centre = Camera.main.WorldToScreenPoint(transform.localPosition);
		// Half of the converted texture width and height, taken back from the centre, gives the
		// bottom-left corner.
		rectPositionMin = new Vector2 (centre.x - AppController.getMWidth (maskedSpriteTexture.width) / 2, centre.y - AppController.getMHeight (maskedSpriteTexture.height) / 2);
        switch (action) {
            case ACTION.APPEAR:
				newAlphaValue = 1;
            break;
			case ACTION.DISAPPEAR:
				newAlphaValue = 0;
			break;
		}
	}
	/// <summary>
	/// Builds the copy as a new ARGB32 texture at the source size, with the same rect, a centred
	/// pivot and 100 pixels per unit. Only exact (0,0,0,1) counts as black, so transparent texels
	/// also become opaque near-white here.
	/// </summary>
	public void CreateDummySprite()
    {
        originalSprite = GetComponent<SpriteRenderer>().sprite;
        int wid = originalSpriteTexture.width;
        int hi = originalSpriteTexture.height;
        maskedSpriteTexture = new Texture2D(wid, hi, TextureFormat.ARGB32, false);

        Color[] colors = originalSprite.texture.GetPixels(0, 0, wid, hi);


        for (int i = 0; i < colors.Length; i++)
        {

            if (colors[i] != Color.black)
            {

                colors[i] = new Color(0.996f, 0.996f, 0.996f, 1);

            }

        }

        maskedSpriteTexture.SetPixels(colors);
        maskedSpriteTexture.Apply();
        // From here the renderer shows maskedSpriteTexture, so a later read of this renderer's
        // sprite returns the copy.
        GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
    }

	/// <summary>
	/// APPEAR writes a clipped block in one SetPixels call; DISAPPEAR walks each brush texel and
	/// sets the alpha of the ones it covers.
	/// </summary>
	private void PaintIt (Vector2 touchPos) {
		switch (action) {
		case ACTION.APPEAR:
			// Touch offset from the sprite's bottom-left, in screen pixels; it goes through
			// getRWidth and getRHeight before it is used as a texel position.
			Vector2 touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x,touchPos.y - rectPositionMin.y);

            // Example: a touch that maps to (100, 80) with a 32-pixel brush gives rectStart (84,
            // 64) and rectEnd (116, 96).
            Vector2 rectStart = new Vector2(AppController.getRWidth (touchInRectPixels.x) - brushTexture.width / 2, AppController.getRHeight (touchInRectPixels.y) - brushTexture.height / 2);
            Vector2 rectEnd = new Vector2(AppController.getRWidth (touchInRectPixels.x) + brushTexture.width / 2, AppController.getRHeight (touchInRectPixels.y) + brushTexture.height / 2);

			int PXROUND = Mathf.RoundToInt (rectStart.x);
			int PYROUND =  Mathf.RoundToInt (rectStart.y);

			int PXEND = PXROUND + brushTexture.width;
			int PYEND =  PYROUND + brushTexture.height;

            // With these bounds, Clamp returns max(PXROUND, 0), so a brush hanging past the left
            // or bottom edge starts at 0.
            int startx = Mathf.Clamp(PXROUND , 0, PXROUND);
			int starty = Mathf.Clamp(PYROUND, 0, PYROUND);
			
			// With these bounds, Clamp returns min(PXEND, texture size), which trims a brush that
			// runs past the right or top edge.
			int endx = Mathf.Clamp(PXEND, PXEND, originalSpriteTexture.width);
            int endy = Mathf.Clamp(PYEND, PYEND, originalSpriteTexture.height);

			// Skips the brush columns and rows cut off by the edge. Example: PXROUND -10 gives
			// startx 0 and brushStartx 10.
			int brushStartx = startx - PXROUND ;
			int brushStarty = (starty - PYROUND );
			
			// The clipped width and height of the region. Example: startx 0 and endx 54 give 54
			// columns.
			int desWidth = endx - startx;
			int desHeight = (endy - starty);

            // A negative size means the brush lies wholly outside the texture, and then nothing is
            // written.
            if(desWidth >= 0 && desHeight >= 0)
            {
                int arrSize = desWidth * desHeight;


                Color[] paintedPixels = new Color[arrSize];

                // Remover mode writes alpha 0. Without isColor it keeps the source RGB; with
                // isColor it uses the new array's default colour.
                if (AppController.isRemover)
                {
                    if (!isColor)
                    {
                        paintedPixels = originalSpriteTexture.GetPixels(startx, starty, desWidth, desHeight);
                        for (int k = 0; k < paintedPixels.Length; k++)
                        {
                            paintedPixels[k].a = 0;

                        }
                    }
                    else
                    {
                        for (int k = 0; k < paintedPixels.Length; k++)
                        {
                            paintedPixels[k].a = 0;

                        }
                    }
                }
                else
                {
                    // Paint mode copies the source texels, or fills every cell with the selected
                    // palette colour.
                    if (!isColor)
                    {
                        paintedPixels = originalSpriteTexture.GetPixels(startx, starty, desWidth, desHeight);
                    }
                    else
                    {
                        for (int k = 0; k < paintedPixels.Length; k++)
                        {
                            paintedPixels[k] = colorValue[AppController.paintColorSelected];

                        }
                    }
                }

              

                // All three reads cover a rectangle of the same size, so index p refers to
                // matching texels in each.
                Color[] previousMaskedPixels = maskedSpriteTexture.GetPixels(startx, starty, desWidth, desHeight);
                Color[] extractPaintPixels = brushTexture.GetPixels(brushStartx, (brushStarty), desWidth, desHeight);
                Color[] extractRectPixels = nugTexture.GetPixels(startx, starty, desWidth, desHeight);
                for (int p = 0; p < paintedPixels.Length; p++)
                {
                    // Where the brush is transparent, the texel keeps what the copy already shows,
                    // which gives the stamp its shape.
                    if (extractPaintPixels[p].a == 0)
                    {
                        paintedPixels[p] = previousMaskedPixels[p];
                    }

                    // Transparent boundary texels force alpha 0, so paint never shows outside the
                    // outline.
                    if (extractRectPixels[p].a == 0)
                    {
                        paintedPixels[p].a = 0;
                    }
                }
                
                // No Apply follows in this branch, so the block reaches the screen on the next
                // Apply of maskedSpriteTexture.
                maskedSpriteTexture.SetPixels(startx, starty, desWidth, desHeight, paintedPixels);
            }
            break;
		case ACTION.DISAPPEAR:
			touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x,touchPos.y - rectPositionMin.y);
			
			for(int i = 0 ; i < brushTexture.width; i++){
				for(int j = 0; j < brushTexture.height; j++){
					Vector2 pixelPosition = new Vector2(AppController.getRWidth (touchInRectPixels.x) - brushTexture.width/2 + i,AppController.getRHeight (touchInRectPixels.y) - brushTexture.height/2 + j);
					// The position must lie strictly between 0 and the texture size before
					// CeilToInt turns it into a texel index, so position 0 itself is skipped.
					if(brushTexture.GetPixel(i,j).a == 1 && pixelPosition.x < maskedSpriteTexture.width && pixelPosition.x > 0 && pixelPosition.y < maskedSpriteTexture.height && pixelPosition.y > 0){
						if(!isMaskColor){
							colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt( pixelPosition.x) ,Mathf.CeilToInt( pixelPosition.y));
						}else{
							colorPixel = maskColor;
						}
						// Writes only texels whose alpha differs from the target.
						if(colorPixel.a != newAlphaValue){
							colorPixel.a = newAlphaValue;
							maskedSpriteTexture.SetPixel(Mathf.CeilToInt( pixelPosition.x),Mathf.CeilToInt( pixelPosition.y),colorPixel);
						}
					}
				}
			}
			// A single Apply after the whole stamp uploads every change at once.
			maskedSpriteTexture.Apply();
		break;
		}
	}

	/// <summary>
	/// Per-texel variant of PaintIt: APPEAR copies the source colour, or maskColor, into each
	/// brushed texel, and DISAPPEAR works as it does in PaintIt.
	/// </summary>
	private void EatIt (Vector2 touchPos) {
		switch (action) {
		case ACTION.APPEAR:
			
			Vector2 touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x,touchPos.y - rectPositionMin.y);
			
			for(int i = 0 ; i < brushTexture.width; i++){
				for(int j = 0; j < brushTexture.height; j++){
					Vector2 pixelPosition = new Vector2(AppController.getRWidth (touchInRectPixels.x) - brushTexture.width/2 + i,AppController.getRHeight (touchInRectPixels.y) - brushTexture.height/2 + j);
					if(brushTextureColor[i,j].a == 1 && pixelPosition.x < maskedSpriteTexture.width && pixelPosition.x > 0 && pixelPosition.y < maskedSpriteTexture.height && pixelPosition.y > 0){
						if(!isMaskColor){
							colorPixel = originalSpriteTexture.GetPixel(Mathf.CeilToInt( pixelPosition.x) ,Mathf.CeilToInt( pixelPosition.y));
                            previousMaskedColor = maskedSpriteTexture.GetPixel(Mathf.CeilToInt(pixelPosition.x), Mathf.CeilToInt(pixelPosition.y));
                        }else{
							colorPixel = maskColor;
						}
                            maskedSpriteTexture.SetPixel(Mathf.CeilToInt(pixelPosition.x), Mathf.CeilToInt(pixelPosition.y), colorPixel);
					}
				}
			}
			
			maskedSpriteTexture.Apply();
		break;
		case ACTION.DISAPPEAR:
			touchInRectPixels = new Vector2(touchPos.x - rectPositionMin.x,touchPos.y - rectPositionMin.y);
			
			for(int i = 0 ; i < brushTexture.width; i++){
				for(int j = 0; j < brushTexture.height; j++){
					Vector2 pixelPosition = new Vector2(AppController.getRWidth (touchInRectPixels.x) - brushTexture.width/2 + i,AppController.getRHeight (touchInRectPixels.y) - brushTexture.height/2 + j);
					if(brushTexture.GetPixel(i, j).a == 1 && pixelPosition.x < maskedSpriteTexture.width && pixelPosition.x > 0 && pixelPosition.y < maskedSpriteTexture.height && pixelPosition.y > 0){
						if(!isMaskColor){
							colorPixel = maskedSpriteTexture.GetPixel(Mathf.CeilToInt( pixelPosition.x) ,Mathf.CeilToInt( pixelPosition.y));
						}else{
							colorPixel = maskColor;
						}
						if(colorPixel.a != newAlphaValue){
							colorPixel.a = newAlphaValue;
							maskedSpriteTexture.SetPixel(Mathf.CeilToInt( pixelPosition.x),Mathf.CeilToInt( pixelPosition.y),colorPixel);
						}
					}

				}
			}
			maskedSpriteTexture.Apply();
		break;
		}
	}
	/// <summary>
	/// Hides everything except exact opaque black: each other texel becomes near-white with alpha
	/// 0, so only outlines show until they are painted. It reads its size from maskedSpriteTexture,
	/// so the copy must already exist.
	/// </summary>
	public void FirstTime()
    {
        Color zeroAlphaColor = new Color(0.996f, 0.996f, 0.996f, 0);

        Color[] colors = originalSpriteTexture.GetPixels(0, 0, maskedSpriteTexture.width, maskedSpriteTexture.height);

        for (int i = 0; i < colors.Length; i++)
        {

            if (colors[i] != Color.black)
            {

                colors[i] = zeroAlphaColor;

            }

        }

        maskedSpriteTexture.SetPixels(0, 0, maskedSpriteTexture.width, maskedSpriteTexture.height, colors);
        maskedSpriteTexture.Apply();

    }

	/// <summary>
	/// Replaces maskedSpriteTexture with a new texture at the source size and shows it through a
	/// new sprite.
	/// </summary>
	void DontDisAppearPreviousColour(){
		originalSprite = GetComponent<SpriteRenderer>().sprite;
		int wid = originalSpriteTexture.width;
		int hi = originalSpriteTexture.height;
		maskedSpriteTexture = new Texture2D(wid, hi, TextureFormat.ARGB32, false);
		Color[] colors = originalSprite.texture.GetPixels(0, 0, wid, hi);
		if(action == ACTION.APPEAR){
			for (int i = 0; i < colors.Length; i++)
			{
				colors[i].a = 0;
			}
		}

		GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
	}

	/// <summary>
	/// Loads the boundary's texture as the clipping mask and re-reads the source from this
	/// renderer's sprite. After Start has run, that sprite is the copy built by CreateDummySprite.
	/// </summary>
	public void changeTexture()
    {
		nugTexture = boundary.GetComponent<SpriteRenderer>().sprite.texture;
        Debug.Log(nugTexture.name);
        tempSprite = GetComponent<SpriteRenderer>().sprite;
        originalSpriteTexture = tempSprite.texture;

	}

}
