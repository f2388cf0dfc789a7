/*
 * Turns a single dragging touch into rotation of a 2D body around a pivot. Calculate fills the
 * static fields with the touch's distance and angle from the pivot, plus their change since the
 * previous touch position, and applies torque from the angle change.
 */
using UnityEngine;

public class RollerTouchMovement : MonoBehaviour
{
	private const float pinchTurnRatio = 31.415928f;
	private const float minTurnAngle = 0.0f;

	private const float pinchRatio = 1f;
	private const float minPinchDistance = 0.0f;

	private const float panRatio = 1f;
	private const float minPanDistance = 0.0f;

	public static float turnAngleDelta;
	public static float turnAngle;
	public static float pinchDistanceDelta;
	public static float pinchDistance;

	public static void Calculate(Transform pivot, Rigidbody2D rgdb)
	{
		// Reset on every call so readers see zeros whenever there is not exactly one moving touch.
		pinchDistance = pinchDistanceDelta = 0f;
		turnAngle = turnAngleDelta = 0f;
		
		if(Input.touchCount == 1)
		{
			Touch t1 = Input.touches[0];
			if(t1.phase == TouchPhase.Moved)
			{
				pinchDistance = Vector2.Distance(pivot.position, t1.position);
				float prevDist = Vector2.Distance(pivot.position, t1.position - t1.deltaPosition);

				pinchDistanceDelta = pinchDistance - prevDist;
				if(Mathf.Abs(pinchDistanceDelta) > minPinchDistance)
					pinchDistanceDelta *= pinchRatio;
				else
					pinchDistance = pinchDistanceDelta = 0f;

				
				turnAngle = Angle(pivot.position, t1.position);
				float prevTurn = Angle(pivot.position, t1.position - t1.deltaPosition);
				// DeltaAngle wraps the difference, so moving from -350 to -10 yields -20, not 340.
				turnAngleDelta = Mathf.DeltaAngle(prevTurn, turnAngle);
				// Torque uses the unscaled delta in degrees; the pinchTurnRatio scaling below
				// changes only the stored field.
				rgdb.AddTorque(500 * turnAngleDelta);


				if (Mathf.Abs(turnAngleDelta) > minTurnAngle)
					turnAngleDelta *= pinchTurnRatio;
				else
					turnAngle = turnAngleDelta = 0f;
				
			}
		}
	}
	
	private static float Angle(Vector2 pos1, Vector2 pos2)
	{
		Vector2 from = pos2 - pos1;
		Vector2 to = new Vector2(1, 0);

		float result = Vector2.Angle( from, to );
		Vector3 cross = Vector3.Cross(from , to);

		// Example: offset (0,1) gives 90 and cross z -1, so Angle returns -90; offset (0,-1) gives
		// cross z 1, so 270 becomes -270.
		if (cross.z > 0) { 
			result = 360f - result;
		}

		return result * -1;
	}


}
