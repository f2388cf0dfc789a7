using UnityEngine;

public class ZController : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
	void LateUpdate()
	{
		// Rotation is read first and always written back at the end, so frames without a twist
		// leave it unchanged.
		Quaternion tr = transform.rotation;
		
		if (Input.touchCount > 1) {
		
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touchPos = new Vector2(wp.x, wp.y);
				
				// Only the first touch must land on this collider; the twist applies when that
				// point's topmost collider is this one.
				if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)) {
			DetectTouchMovement.Calculate();

			if (Mathf.Abs(DetectTouchMovement.turnAngleDelta) > 0f) {
				
				{
					Vector3 ver3 = Vector3.zero;
					ver3.z = DetectTouchMovement.turnAngleDelta;
					// Multiplying on the right turns about the object's own z axis by the frame's
					// delta.
					tr = tr * Quaternion.Euler(ver3);
				}
	            ///rotation here
			}
			
			}
		}
		transform.rotation = tr;
	}
}
