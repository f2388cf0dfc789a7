/*
 * Lets the brush be dragged: a touch that starts on its collider records the gap to the pointer,
 * the object then follows the pointer by that gap, and the touch ending drops it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
/// <summary>
/// This script will handle for Custom Brush drag and drop inside Match the Custom polish panel
/// </summary>
public class nailBrushDrag : MonoBehaviour {

	public bool detected; 

	Vector3 initialPosition;
	Vector2 offset ;

	public GameObject otherCollider;

	void Awake (){
	}
	void Start () {
		initialPosition = transform.position;
	}


	void Update () {
		if (Utility.isTouched ()){
			if (Utility.isClicked_2D (GetComponent<Collider2D>()) && !detected ) {

				Utility.SoundPollInitCall ();
				// An object at (2, 1) and a pointer at (1.5, 1) give offset (0.5, 0), so the brush
				// does not jump under the finger.
				offset = new Vector2 (gameObject.transform.position.x - Utility.getPositionVector2 ().x,gameObject.transform.position.y - Utility.getPositionVector2 ().y );
				
				detected = true;
			}

			if( detected ){
				gameObject.transform.position = new Vector3(Utility.getPositionVector2().x+offset.x,Utility.getPositionVector2().y+offset.y,
					transform.position.z) ;

 

				if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected) {
					
						detected = false;
					
				}

			}
		}
	}


}
