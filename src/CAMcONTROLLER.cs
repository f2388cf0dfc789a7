/*
 * Spins this object about its z axis by RollerTouchMovement's turn angle, but only while the first
 * touch last landed on the wheel. The whole rotation is written in LateUpdate, after other Update
 * work.
 */
using UnityEngine;

public class CAMcONTROLLER : MonoBehaviour
{

    private bool isDetected;
    public GameObject wheel;

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
    }
    void LateUpdate()
    {



        Quaternion newRotation = transform.rotation;

        // isDetected is refreshed only while a touch exists, so with no touches it keeps its last
        // value.
        if (Input.touchCount > 0)
        {
            Debug.Log("f");
            var worldPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);


                    Vector2 touchPos = new Vector2 (worldPoint.x, worldPoint.y);
					// The wheel counts as touched only when its collider is the one OverlapPoint
					// returns at that point.
					if (wheel.GetComponent <Collider2D>() == Physics2D.OverlapPoint(touchPos))
					{
						isDetected = true;
					}
					else
					{
						isDetected = false;
					}
        }

        if (isDetected)
        {
            Debug.Log("fff");
            RollerTouchMovement.Calculate(transform, GetComponent<Rigidbody2D>());

            if (Mathf.Abs(RollerTouchMovement.turnAngleDelta) > 0)
            {
                Vector3 rotationDeg = Vector3.zero;
                rotationDeg.z = RollerTouchMovement.turnAngleDelta;
                // Right-multiplying applies the turn in local space, so a delta of 10 adds 10
                // degrees about z.
                newRotation *= Quaternion.Euler(rotationDeg);
            }
        }
        transform.rotation = newRotation;
    }

}
