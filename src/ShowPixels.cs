using UnityEngine;
using System.Collections;

/// <summary>
/// Copies the sprite's texture into a new texture shown by the renderer, then reveals or clears
/// source rows in bands.
/// </summary>
public class ShowPixels : MonoBehaviour {

	Sprite originalSprite;
	Texture2D originalSpriteTexture;
	Texture2D originalTextureDummy;
	Texture2D maskedSprite;
	Color[] colorPixel;
    public int constIncrement = 5;
	 float jump;
	private float cursor;
	#region Props

	public bool WantToEmpty = false;

	#endregion
	void Awake()
	{
	}

	void OnEnable()
	{
		// false starts fully transparent and fills upward. true starts fully drawn, with the cursor
		// at the top for clearing downward.
		if (!WantToEmpty) {
			CreateDummySprite ();
		} else {
			CreateDummySpriteWithSprite();
			cursor = maskedSprite.height - 1;
		}
		// Band height from integer division. Example: height 512 and constIncrement 5 give 102
		// rows. constIncrement above the height gives 0, and the loops never advance.
		jump = maskedSprite.height/constIncrement;
	}

	public void CreateDummySprite ()
	{
		// Once the renderer shows the copy, a second call keeps the first source.
		if (originalSprite == null)
			originalSprite = GetComponent<SpriteRenderer> ().sprite;
		originalSpriteTexture = originalSprite.texture;
		int wid = originalSpriteTexture.width;
		int hi = originalSpriteTexture.height;
		originalTextureDummy = new Texture2D (wid, hi, TextureFormat.ARGB32, false);
		Color[]	colors = originalSprite.texture.GetPixels(0, 0, wid, hi);
		for (int i = 0; i < colors.Length; i++) {
			colors [i].a = 0;
		}
		originalTextureDummy.SetPixels (colors);
		originalTextureDummy.Apply ();
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create (originalTextureDummy, originalSprite.rect, new Vector2 (0.5f, 0.5f), 100);
		maskedSprite = GetComponent<SpriteRenderer> ().sprite.texture;
	}

	public void CreateDummySpriteWithSprite()
	{
		originalSprite = GetComponent<SpriteRenderer> ().sprite;
		originalSpriteTexture = originalSprite.texture;
		int wid = originalSpriteTexture.width;
		int hi = originalSpriteTexture.height;
		originalTextureDummy = new Texture2D (wid, hi, TextureFormat.ARGB32, false);
		Color[]	colors = originalSprite.texture.GetPixels(0, 0, wid, hi);

		originalTextureDummy.SetPixels (colors);
		originalTextureDummy.Apply ();
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create (originalTextureDummy, originalSprite.rect, new Vector2 (0.5f, 0.5f), 100);
		maskedSprite = GetComponent<SpriteRenderer> ().sprite.texture;
	}
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void LoadDumySpriteAndFiiling()
	{
		CreateDummySprite ();
		StartFiling ();
	}
	public void StartFiling(){
		StartCoroutine (Pixel ());
	}

	/// <summary>
	/// Copies one band of source rows per frame, bottom to top. The last band stops at the top row.
	/// </summary>
	public IEnumerator Pixel(){
		for (float i = 0; i < maskedSprite.height; i = i + jump){
			int rows = (int)Mathf.Clamp (jump, 0, maskedSprite.height - i);
			colorPixel = originalSpriteTexture.GetPixels (0, (int)i, maskedSprite.width, rows);
			maskedSprite.SetPixels (0, (int)i, maskedSprite.width, rows, colorPixel);
			maskedSprite.Apply ();
			yield return null;
		}
		StopCoroutine (Pixel());
	}


	/// <summary>
	/// Clears one band per frame from the top down by writing source rows with alpha 0. The last
	/// band stops at row 0.
	/// </summary>
	public IEnumerator PixelrReverse(){
		for(float i = maskedSprite.height - 1; i > 0; i = i - jump){
			for (int j = (int)i; j > i - jump && j >= 0; j--) {
				colorPixel = originalSpriteTexture.GetPixels (0, j, maskedSprite.width, 1);
				for (int k = 0; k < colorPixel.Length; k++) {
					colorPixel [k].a = 0;
				}
				maskedSprite.SetPixels (0, j, maskedSprite.width, 1, colorPixel);
			}
			maskedSprite.Apply ();
			yield return null;
		}
	}

	/// <summary>
	/// Reveals one band from the cursor per call and skips rows past the top. Calls after it passes
	/// the height do nothing.
	/// </summary>
	public void PixelbyPixel(){
		if (cursor <= maskedSprite.height) {
			for(int j = (int)cursor; j < jump + cursor; j++){
				if(j < maskedSprite.height){
					colorPixel = originalSpriteTexture.GetPixels (0, j, maskedSprite.width, 1);
					maskedSprite.SetPixels (0, j, maskedSprite.width, 1, colorPixel);
				}
			}
			maskedSprite.Apply ();
			cursor = cursor + jump;
		}
	}
	/// <summary>
	/// Clears the band below the cursor per call. It stops once the cursor is 5 or less.
	/// </summary>
	public void PixelbyPixelReverse(){
		if(cursor > 5) 
		{
			for (float j = cursor; j > cursor - jump; j--) {
				colorPixel = originalSpriteTexture.GetPixels (0, (int)j, maskedSprite.width, 1);
				for (int k = 0; k < colorPixel.Length; k++) {
					colorPixel [k].a = 0;
				}
				maskedSprite.SetPixels (0, (int)j, maskedSprite.width, 1, colorPixel);
			}
			maskedSprite.Apply ();
			cursor = cursor - jump;
		}
	}

}
