/*
 * Builds masked nail sprites. The renderer's own texture supplies the pixels, or
 * AppController.selectedColor when isColoring is set, and the nug sprite's alpha acts as a mask
 * that clears every pixel where the nail shape is transparent. CreateFullSprite gathers the
 * textures, allocates the output texture and puts a new sprite on the renderer. CreateDummySprite
 * swaps in an unpainted copy, and RemoveTexture blanks the output using nailTexture and the output
 * texture left by an earlier masking pass.
 */
using UnityEngine;


public class maskapplying : MonoBehaviour {

	bool isTextureApplied;
	Sprite originalSprite;
	Texture2D originalSpriteTexture;
	Texture2D maskedSpriteTexture;
	public GameObject nail;
	Texture2D nailTexture;
	public GameObject nug;
	//for matching
	SpriteRenderer nugSprite;
	[HideInInspector]
	public bool spritechk = false;
	public bool isColoring = false;


	Color[] originalColor ;
	/// <summary>
	/// Snapshot of the pre-mask pixels, taken on the first ApplyColorAuto pass so later passes mask
	/// the same source instead of already cleared pixels.
	/// </summary>
	Texture2D origianlSave ;


	void Awake() {
		

	}

	void Start(){
		
	}

	void Update(){
		
	}

	/// <summary>
	/// Needs originalSpriteTexture and maskedSpriteTexture from CreateDummySprite or
	/// CreateFullSprite, and reads a region the size of the nug texture from each, so those
	/// textures must be at least that large.
	/// </summary>
	void ApplyColorAuto(){
        nailTexture = nug.GetComponent<SpriteRenderer>().sprite.texture;
		Color[] currentPixelColors = new Color[nailTexture.width * nailTexture.height];
		if (spritechk) {
			currentPixelColors = origianlSave.GetPixels (0, 0, nailTexture.width, nailTexture.height);

		} else {
			originalColor = new Color[nailTexture.width * nailTexture.height];
			origianlSave = new Texture2D (nailTexture.width, nailTexture.height, TextureFormat.ARGB32, false);
			currentPixelColors = originalSpriteTexture.GetPixels (0, 0, nailTexture.width, nailTexture.height);
			origianlSave.SetPixels (0, 0, nailTexture.width, nailTexture.height, currentPixelColors);
			origianlSave.Apply ();
			originalColor = currentPixelColors;
		}


        Color[] maskPixelColors = nailTexture.GetPixels (0, 0, nailTexture.width, nailTexture.height);

		// Both arrays cover the same width and height, so index i is the same pixel in source and
		// mask.
		for(int i = 0; i < currentPixelColors.Length; i++)
		{

			if(maskPixelColors[i].a == 0)
			{
				currentPixelColors[i].a=0;
			}
				
		}
		isTextureApplied = true;

		maskedSpriteTexture.SetPixels(0 ,0 , nailTexture.width, nailTexture.height , currentPixelColors );
        maskedSpriteTexture.Apply();

		spritechk = true;
	}

	/// <summary>
	/// Puts a fresh, unpainted copy of the renderer's current sprite on the renderer, so the layer
	/// of a new design starts clean.
	/// </summary>
	public void CreateDummySprite() {
		originalSprite = GetComponent<SpriteRenderer>().sprite;
		originalSpriteTexture = originalSprite.texture;
		int width = originalSpriteTexture.width;
		int height = originalSpriteTexture.height;
		maskedSpriteTexture = new Texture2D(width, height, TextureFormat.ARGB32, false);
		maskedSpriteTexture.SetPixels(originalSpriteTexture.GetPixels(0, 0, width, height));
		maskedSpriteTexture.Apply();
		isTextureApplied = false;
		// Pivot (0.5, 0.5) centres the sprite and 100 is its pixels per unit; isTextureApplied was
		// cleared above, so RemoveTexture does nothing until the next masking pass.
		GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, originalSprite.rect, new Vector2(0.5f, 0.5f), 100);
	}


	public void RemoveTexture(){


		if(isTextureApplied)
		{
			// Keeps the source colours but sets every alpha to 0, so the output becomes fully
			// transparent while keeping its size.
			Color[] currentPixelColors = originalSpriteTexture.GetPixels(0 , 0 ,nailTexture.width, nailTexture.height);

			for(int i = 0; i < currentPixelColors.Length; i++)
			{
				currentPixelColors[i].a=0;
			}

			maskedSpriteTexture.SetPixels(0  , 0 , nailTexture.width, nailTexture.height , currentPixelColors);
			maskedSpriteTexture.Apply();
		}

	}

	/// <summary>
	/// Creates full sprite of the texture applied
	/// </summary>
	public void CreateFullSprite()
	{
		nailTexture = nug.GetComponent<SpriteRenderer>().sprite.texture;
		originalSpriteTexture = gameObject.GetComponent<SpriteRenderer>().sprite.texture;
		originalSprite = GetComponent<SpriteRenderer>().sprite;

		Sprite nailtexSprite = nail.GetComponent<SpriteRenderer>().sprite;
		//for matching
		nugSprite = nug.GetComponent<SpriteRenderer> ();

		int textureWidth  = nailTexture.width;
		int textureHeight = nailTexture.height;
		maskedSpriteTexture = new Texture2D(textureWidth,textureHeight,TextureFormat.ARGB32, false);

		ApplyFullColor();


		// The output is sized like the nug texture but cut with the nail sprite's rect, centred at
		// 100 pixels per unit.
		GetComponent<SpriteRenderer>().sprite = Sprite.Create(maskedSpriteTexture, nailtexSprite.rect,  new Vector2(0.5f, 0.5f),100f);
	}

	/// <summary>
	/// Applies the full color or texture, masked by the nail shape.
	/// </summary>
	void ApplyFullColor()
	{
        Color[] currentPixelColors = originalSpriteTexture.GetPixels(0, 0, nailTexture.width, nailTexture.height);

		//only paint color if its true , other wise texture color , same function for both
		if (isColoring) {
			for (int i = 0; i < currentPixelColors.Length; i++) {
				// Every pixel becomes the selected colour; the mask below then restores the nail
				// outline.
				currentPixelColors [i] = AppController.selectedColor;
			}
		}

        Color[] maskPixelColors = nailTexture.GetPixels(0, 0, nailTexture.width, nailTexture.height);
		for(int i = 0; i < currentPixelColors.Length; i++) {
			if(maskPixelColors[i].a == 0) {
				currentPixelColors[i].a = 0;
			}
		}

		this.isTextureApplied = true;
		maskedSpriteTexture.SetPixels(0 ,0 , nailTexture.width, nailTexture.height , currentPixelColors );
        maskedSpriteTexture.Apply();
    }


}
