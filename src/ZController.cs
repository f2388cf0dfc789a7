/*
 * Rotates this object about its z axis while two or more touches are down and the first touch is
 * on its 2D collider, applying the turn angle DetectTouchMovement computes.
 */
using UnityEngine;

public class ZController : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
	void LateUpdate()
	{
		Quaternion newRotation = transform.rotation;
		
		if (Input.touchCount > 1) {
		
			Vector3 worldPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touchPos = new Vector2(worldPoint.x, worldPoint.y);
				
				// OverlapPoint returns one collider at the touch point, so rotation happens only
				// when that collider is this object's own.
				if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)) {
			DetectTouchMovement.Calculate();

			if (Mathf.Abs(DetectTouchMovement.turnAngleDelta) > 0f) {
				
				{
					Vector3 rotationDeg = Vector3.zero;
					rotationDeg.z = DetectTouchMovement.turnAngleDelta;
					newRotation = newRotation * Quaternion.Euler(rotationDeg);
				}
	            ///rotation here
			}
			
			}
		}
		transform.rotation = newRotation;
	}
}
