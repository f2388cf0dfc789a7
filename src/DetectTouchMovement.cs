using UnityEngine;

public class DetectTouchMovement : MonoBehaviour {

	// Pinch speed modifier
	private const float pinchTurnRatio = 2.6179938f;
	
	// Below this magnitude our turn is assumed to be noise
	private const float minTurnAngle = 0;
	
	// Pinch speed modifier
	private const float pinchRatio = 1;
	
	// Below this magnitude our pinch is assumed to be noise
	private const float minPinchDistance = 0;
	
	// Pan speed modifier
	private const float panRatio = 1;

	// Below this magnitude our pan is assumed to be noise
	private const float minPanDistance = 0;


	// Total turn angle
	public static float turnAngleDelta;
	public static float turnAngle;
	// Magnitude of pinch
	public static float pinchDistanceDelta;
	public static float pinchDistance;

	public static void Calculate(){
		// Reset on every call, so all four values read 0 in any frame without a two-finger move.
		pinchDistance = pinchDistanceDelta = 0;
		turnAngle = turnAngleDelta = 0;

		if (Input.touchCount == 2){

			// Store both touches
			Touch touchZero = Input.touches[0];
			Touch touchOne = Input.touches[1];

			// Only when at least one of the touches has moved
			if (touchZero.phase == TouchPhase.Moved || touchOne.phase == TouchPhase.Moved)
			{


				// Find the magnitude of the vector (the distance) between the touches in each frame
				pinchDistance = Vector2.Distance (touchZero.position, touchOne.position);
				// The previous frame's positions are rebuilt by subtracting each touch's
				// deltaPosition.
				float prevTouchDeltaMag = Vector2.Distance (touchZero.position - touchZero.deltaPosition, touchOne.position - touchOne.deltaPosition);
				
				// Find the difference in the distances between each frame
				pinchDistanceDelta = pinchDistance - prevTouchDeltaMag;

				// If the touch delta is below the minimum assume its just noise and discard
				if (Mathf.Abs(pinchDistanceDelta) > minPinchDistance)
				{
					// Otherwise apply our pinch ratio modifier
					pinchDistanceDelta *= pinchRatio;

				}
				else
				{
					pinchDistance = pinchDistanceDelta = 0;
				}

				// Calculate the new angle of the finger touches ('up' at 90)
				turnAngle = Angle (touchZero.position, touchOne.position);

				// Calculate the previous frame angle of the finger touches ('up' at 90)
				float prevTurnAngle = Angle (touchZero.position - touchZero.deltaPosition, touchOne.position - touchOne.deltaPosition);

				// Calculate the difference between the two angles
				turnAngleDelta = Mathf.DeltaAngle (prevTurnAngle, turnAngle);


				// If the turning delta is above the minimum then keep it
				if (Mathf.Abs (turnAngleDelta) > minTurnAngle)
				{
					// Be sure to apply our modifier
					turnAngleDelta *= pinchTurnRatio;					
				}
				else
				{
					turnAngle = turnAngleDelta = 0;
				}
			}

		}

	}

	/// <summary>
	/// Returns the counter-clockwise angle of pos2 seen from pos1, in 0..360, e.g. straight up
	/// gives 90 and straight down gives 270.
	/// </summary>
	private static float Angle (Vector2 pos1, Vector2 pos2)
	{
					Vector2 from = pos2 - pos1;
					Vector2 to = new Vector2 (1, 0);

					float result = Vector2.Angle (from, to);
					Vector3 cross = Vector3.Cross (from, to);
					
					// Vector2.Angle is unsigned in 0..180; cross.z is -from.y, so a downward
					// direction is mirrored into 180..360.
					if (cross.z > 0)
					{
									result = 360f - result;
					}

					return result;
	}	

}
