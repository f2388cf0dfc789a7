/*
 * Holds game-wide state as public static fields that scene scripts read and write directly, such
 * as the current hand, selected colors, ad flags and audio toggles, so values persist across scene
 * loads without an instance. It also offers helpers that toggle groups of objects or only their 2D
 * colliders. Further helpers convert sizes between a 1280x720 reference layout and the actual
 * screen.
 */
using UnityEngine;
using System.Collections;

public class AppController : MonoBehaviour {
	public static float AdTimer=0;
	public static bool isSameColor;
	public static bool MainMenuAd=false;

	public static int previousFinger=-1;
		public static int myTexturename=-1;
	public static int myTextureColorNum=-1;
	public static int stickerNum=-1;
	public static int stoneNum=-1;
	public static bool isReadyToPaint=true;
	public static int paintColorSelected=0;
	public static System.Collections.ArrayList allStickersspawned=new System.Collections.ArrayList();
	public static Sprite CurentNailSprite;
	public static bool isRemover=false;
	public static int selectedLevel=1;
	public static bool isMusic=true;
	public static bool isSound=true;
	public static bool chartBoostShow=false;
	public static bool chartBoostMainMenu=false;
	public static bool chartBoost=false;
	public static bool isScroller=false;
	public static Color selectedColor;
	public static Color c;

	public static bool _isDialogue=false;
	public static bool isDialogue=false;
	public static bool showPurchaseDialogue=false;

	public static Hand randomeHand1;
	public static Hand randomeHand2;

	public static int isPurchased=0;
	public static Hand curentHand;
	public static int CurentHandNumber;
	public static bool isMatching;
	public static int gamePlayed=1;
	public static Vector3 myTextureScale;
	public static Vector3 stickerScale;
	public static Vector3 stickerPos;
	public static int toPlay=1;
	public static bool isFloodFIll;
	public static Color[] spriteColor;
	public static GameObject colorObj;

	public static bool isEating=false;
	public static bool isEyeDone;
	public static Vector2 offset;
	public static Vector3 initialPosition;
	public static  int alreadyRated=0;


	/// <summary>
	/// Sets the active state of every object in the array to the given flag. An empty array does
	/// nothing, and a null entry throws.
	/// </summary>
	public static void ButtonsOff(GameObject[]offButton ,bool trueOrFalse){
		for (int i=0; i<offButton.Length; i++) {
			offButton[i].SetActive(trueOrFalse);
		}
	}
	
	/// <summary>
	/// Enables or disables only each object's Collider2D, leaving the object itself active. Every
	/// object must carry a Collider2D or the call throws.
	/// </summary>
	public static void CollidersOff(GameObject[]offCollider ,bool trueOrFalse){
		for (int i=0; i<offCollider.Length; i++) {
			offCollider[i].GetComponent<Collider2D>().enabled=trueOrFalse;
		}
	}




	/// <summary>
	/// Treats the width as a percentage of the 1280 reference and applies it to Screen.width. For
	/// example, 640 on a 1920-pixel screen gives 50 percent, then 960.
	/// </summary>
	public static float getMWidth(float pWidth)
	{
		float w= pWidth*100/1280.0f ;
		return (w /100)*Screen.width;
		
		
	}
	
	/// <summary>
	/// Same mapping for heights against the 720 reference, so 360 on a 1080-pixel screen gives 540.
	/// </summary>
	public static float getMHeight(float pHeight)
	{
		float h =(((pHeight *100)/720.0f)) ;
		return (h /100.0f)* Screen.height ;
		
		
	}
	/// <summary>
	/// Inverse of getMWidth, turning screen pixels back into reference units: 960 on a 1920-pixel
	/// screen returns 640.
	/// </summary>
	public static float getRWidth(float pWidth)
	{
		float w = (pWidth * 100.0f ) / Screen.width;
		return (w / 100.0f) *1280.0f  ;
		
		
		
	}
	
	public static float getRHeight(float pHeight)
	{
		float h = (pHeight * 100.0f) / Screen.height;
		return (h / 100.0f) * 720.0f ;
	}
}
