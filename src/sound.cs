/*
 * Each click on the 2D collider toggles AppController.isSound and shows the matching on or off
 * sprite; Awake picks the sprite from the current value.
 */
using UnityEngine;

public class sound : MonoBehaviour {

	public Sprite onSprite, offSprite;
	void Awake(){
		if(AppController.isSound){
			GetComponent<SpriteRenderer>().sprite = onSprite;
		}else{
			GetComponent<SpriteRenderer>().sprite = offSprite;
		}
	}

	void Start () {
	
	}

	void Update () {

		if (Utility.isClicked_2D(GetComponent<Collider2D>())) {
			if(AppController.isSound){
				GetComponent<SpriteRenderer>().sprite = offSprite;
				AppController.isSound = false;
			}else{
				GetComponent<SpriteRenderer>().sprite = onSprite;
				AppController.isSound = true;
			}
			
		}
	}

}
