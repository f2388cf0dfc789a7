/*
 * Shows pressButton while this collider is pressed, and hides it on release. When released over
 * this collider, it fades to scene nextLevel in myColor. Both are skipped while
 * EscapeScript.isRatus is set.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class Play : MonoBehaviour {

	public int nextLevel;
	public Color myColor;

	public GameObject pressButton;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(Utility.isClicked_2D(GetComponent <Collider2D>()) && !EscapeScript.isRatus){
			pressButton.SetActive(true);
			Utility.SoundPollInitCall();
		}
		// A lifted single touch hides the button wherever it ends, unless a dialogue is open.
		if (Input.GetMouseButtonUp(0))
		{
			if (Input.touchCount == 1)
			{
				// タッチ情報を取得
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{	//画面が触れていないとき
					if(!AppController.isDialogue && !EscapeScript.isRatus){
						pressButton.SetActive(false);
					}
				}
			}
		}

		if(Utility.isClickedUp_2D(GetComponent <Collider2D>()) && !EscapeScript.isRatus){
			pressButton.SetActive(false);
			AutoFade.LoadLevel (nextLevel, 1f, 1f, myColor);
		}
	}
}
