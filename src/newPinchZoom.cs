/*
 * Lets the player drag and pinch-scale a sticker or stone through its parent object, and in
 * matching mode snaps it onto a target slot. Update runs each frame in this order. It removes the
 * item if it strays out of bounds while dragged, then updates drag or pinch state from touches and
 * scales through checkForMultiTouch. Last, it tests the parent's pose against GenerateHand and, on
 * a hit, copies the target pose for AppController.previousFinger from AppController.curentHand.
 * The bounds depend on the static nail flags set by nailanimBack, and isdone stops removal and
 * matching once the item is placed.
 */
using UnityEngine;
public class newPinchZoom : MonoBehaviour {

	/// <summary>
	/// Chooses sticker matching (GenerateHand.match) or stone matching (GenerateHand.matchStone) in
	/// Update; itemNum is passed to both.
	/// </summary>
	public bool isSticker;
	public int itemNum;

	private bool detected = false;
	private bool pinchDetected = false;
	Vector2 offset;
	bool isMousePressed = false;
	private bool isMoving = false;
	Vector2 ScreenSize;
	public GameObject parentObject;

	/// <summary>
	/// Static, and reset by every instance's Start. While isStone is true in matching mode, each
	/// unplaced instance destroys itself.
	/// </summary>
	public static bool isStone, issticker;
	[HideInInspector]
	public bool isdone = false;
	/// <summary>
	/// Set by StickerDone and StoneDone; because they are static, one placed item sets them for
	/// all.
	/// </summary>
	public static bool isStickerMatched = false, isStoneMatched = false;
	public GameObject finalAnim;

	/// <summary>
	/// Pinch scaling moves by a fixed 0.1 per frame and stays within 0.4 to 1.3 on x and y.
	/// </summary>
	float scale_factor = 0.1f;
	private float MAXSCALE = 1.3f;
	private float MIN_SCALE = 0.4f;
	Vector2 prevDist = new Vector2(0,0);
	Vector2 curDist = new Vector2(0,0);
	Vector2 midPoint = new Vector2(0,0);
	static Vector3 prevPos = Vector3.zero;

	void Awake(){
		isMoving = false;
		ScreenSize = Camera.main.ScreenToWorldPoint(
			new Vector2(Screen.width, Screen.height)
		);
		isMousePressed = false;
	}
	void Start(){
		isStone = false;
		issticker = false;
	}

	void Update(){
		// Destroys this object itself, not its parent, and only while it is not yet placed.
		if (AppController.isMatching) {
			if (isStone) {
				if (!isdone) {
					Destroy (gameObject);					
				}
			}
		}
		// Only the first set flag, in order f1 to f5, applies. The parent is destroyed when its
		// world x leaves -2 to 2.05 or its y leaves -3.3 to 4.5 (3.8 for f5). This happens only
		// while the item is dragged and not placed, and stickersonScroller.countCloans then drops
		// by one.
		if (nailanimBack.f1) {
			if (
				gameObject.transform.parent.position.x > 2.05f ||
				gameObject.transform.parent.position.x < -2f  ||
				gameObject.transform.parent.position.y > 4.5f ||
				gameObject.transform.parent.position.y < -3.3f
			) {
				if (!isdone && isMoving) {
					stickersonScroller.countCloans--;
					Destroy (gameObject.transform.parent.gameObject);
				}
			}
		} else if (nailanimBack.f2) {
			if (
				gameObject.transform.parent.position.x > 2.05f ||
				gameObject.transform.parent.position.x < -2f  ||
				gameObject.transform.parent.position.y > 4.5f ||
				gameObject.transform.parent.position.y < -3.3f
			) {
				if (!isdone && isMoving) {
					stickersonScroller.countCloans--;
					Destroy (gameObject.transform.parent.gameObject);
				}
			}
		}else if (nailanimBack.f3) {
			if (
				gameObject.transform.parent.position.x > 2.05f ||
				gameObject.transform.parent.position.x < -2f  ||
				gameObject.transform.parent.position.y > 4.5f ||
				gameObject.transform.parent.position.y < -3.3f
			) {
				if (!isdone && isMoving) {
					stickersonScroller.countCloans--;
					Destroy (gameObject.transform.parent.gameObject);
				}
			}
		}else if (nailanimBack.f4) {
			if (
				gameObject.transform.parent.position.x > 2.05f ||
				gameObject.transform.parent.position.x < -2f  ||
				gameObject.transform.parent.position.y > 4.5f ||
				gameObject.transform.parent.position.y < -3.3f
			) {
				if (!isdone && isMoving) {
					stickersonScroller.countCloans--;
					Destroy (gameObject.transform.parent.gameObject);
				}
			}
		}else if (nailanimBack.f5) {
			if (
				gameObject.transform.parent.position.x > 2.05f ||
				gameObject.transform.parent.position.x < -2f  ||
				gameObject.transform.parent.position.y > 3.8f ||
				gameObject.transform.parent.position.y < -3.3f
			) {
				if (!isdone && isMoving) {
					stickersonScroller.countCloans--;
					Destroy (gameObject.transform.parent.gameObject);
				}
			}
		}
		if (Input.GetMouseButtonDown (0)) {
			isMousePressed = true;
		} else if (Input.GetMouseButtonUp (0)) {
			isMousePressed = false;
		}
		// A single touch drags, unless a pinch on this item is still active.
		if (Input.touchCount == 1 && !pinchDetected) {
			// OverlapPoint reports one collider at the point, so only that item starts a drag. The
			// offset keeps the grab point under the finger: a parent at (1, 2) touched at (0.5,
			// 1.5) gives offset (0.5, 0.5), so a touch moved to (0, 0) puts the parent at (0.5,
			// 0.5).
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && GetComponent<Collider2D> () == Physics2D.OverlapPoint (Utility.getPositionVector2())) {
				offset = new Vector2 (
					gameObject.transform.parent.position.x - (Utility.getPositionVector2 ().x), 
					gameObject.transform.parent.position.y - (Utility.getPositionVector2 ().y));
				detected = true;
				isMoving = true;
			}

			if (detected) {
				// The z value comes from this object's own world position, not the parent's.
				gameObject.transform.parent.position = new Vector3 (Utility.getPositionVector2 ().x + offset.x,
					Utility.getPositionVector2 ().y + offset.y,
					transform.position.z);
			}
			// Releasing the touch clears isMoving, so the out-of-bounds removal and the matching
			// below act only during a drag.
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended && detected) {
				isMoving = false;
				detected = false;
				pinchDetected = false;
			}

		} else if (Input.touchCount > 1) {
			// With two or more touches, either of the first two landing on this item switches to
			// pinch mode and cancels dragging. Lifting either of them leaves pinch mode.
			Vector3 world0=Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector3 world1=Camera.main.ScreenToWorldPoint(Input.GetTouch(1).position);
			Vector2 point0 = new Vector2 (world0.x, world0.y);
			Vector2 point1 = new Vector2 (world1.x, world1.y);
			if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (point0)
				|| GetComponent<Collider2D> () == Physics2D.OverlapPoint (point1)) {
				pinchDetected = true;
				detected = false;
			}
			if (Utility.getTouched_Phase2D (1) == TouchPhase.Ended) {
				pinchDetected = false;
				detected = false;
			}
			if (Utility.getTouched_Phase2D (0) == TouchPhase.Ended) {
				pinchDetected = false;
				detected = false;
			}
		}
		// pinchDetected persists across frames, so scaling continues until one of the touches
		// ends.
		if (pinchDetected) {
			checkForMultiTouch ();
		}

		if (AppController.isMatching) {
			if (isSticker) {
				if (!isdone) {
					if (isMoving) {
						// The parent's local position and scale are tested together with this
						// object's own rotation. On a match, all three snap to the current
						// finger's sticker pose, and the collider is disabled so the item cannot
						// be grabbed again.
						if (GenerateHand.match (gameObject.transform.parent.localPosition,
							    gameObject.transform.eulerAngles, gameObject.transform.parent.localScale, itemNum)) {

							detected = false;
							pinchDetected = false;
							gameObject.transform.parent.localPosition = AppController.curentHand.fingers[AppController.previousFinger].stickerPosition;
							gameObject.transform.eulerAngles =  new Vector3 (0f, 0f, AppController.curentHand.fingers [AppController.previousFinger].stickerRotation.z);
							gameObject.transform.parent.localScale = AppController.curentHand.fingers [AppController.previousFinger].stickerSize;
							ShowParticles.Celebration ();
							StickerDone ();

							GetComponent<Collider2D>().enabled = false;
							isdone = true;
							isMoving = false;
						}
					}
				}
			} else {
				if (!isdone) {
					if (isMoving) {
						// The result picks the case. A value of 0 or more places the stone in that
						// slot without finishing. A value of -2 or less finishes the stone in slot
						// -(result + 2). A value of -1 leaves it free to move.
						int stoneIndex = GenerateHand.matchStone (gameObject.transform.parent.localPosition,
							gameObject.transform.eulerAngles, gameObject.transform.parent.localScale, itemNum);
						if (stoneIndex >= 0) {
							detected = false;
							pinchDetected = false;
							// isMoving stays set in this branch, but isdone alone stops removal
							// and further matching.
							isdone = true;
							GetComponent<Collider2D> ().enabled = false;
							gameObject.transform.GetChild (0).gameObject.SetActive (false);
							gameObject.transform.parent.localPosition = AppController.curentHand.fingers[AppController.previousFinger].stonPosition[stoneIndex];
							gameObject.transform.eulerAngles =  new Vector3 (0f, 0f, AppController.curentHand.fingers [AppController.previousFinger].stoneRotation [stoneIndex].z);
							gameObject.transform.parent.localScale = AppController.curentHand.fingers [AppController.previousFinger].stoneSize [stoneIndex];
							ShowParticles.ClickCall (gameObject.transform.position);



						} else if (stoneIndex <= -2) {
							detected = false;
							pinchDetected = false;
							isMoving = false;                            
							GetComponent<Collider2D>().enabled = false;
							ShowParticles.Celebration ();
							ShowParticles.ClickCall (gameObject.transform.position);
							StoneDone ();

							isdone = true;
							// Decodes the slot: for a result of -5, adding 2 gives -3, and times
							// -1 gives slot 3; a result of -2 gives slot 0.
							stoneIndex += 2;
							stoneIndex *= -1;
							gameObject.transform.parent.localPosition = AppController.curentHand.fingers[AppController.previousFinger].stonPosition[stoneIndex];
							gameObject.transform.eulerAngles =  new Vector3 (0f, 0f, AppController.curentHand.fingers [AppController.previousFinger].stoneRotation [stoneIndex].z);
							gameObject.transform.parent.localScale = AppController.curentHand.fingers [AppController.previousFinger].stoneSize [stoneIndex];
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Flags a finished stone for all instances and shows the final animation.
	/// </summary>
	private void StoneDone() {

		isStoneMatched = true;
		finalAnim.SetActive(true);

	}

	/// <summary>
	/// Reapplies the sticker pose Update has just set, then flags the match and shows the final
	/// animation.
	/// </summary>
	private void StickerDone() {      

		isStickerMatched = true;
		gameObject.transform.parent.localPosition = AppController.curentHand.fingers[AppController.previousFinger].stickerPosition;
		gameObject.transform.eulerAngles =  new Vector3 (0f, 0f, AppController.curentHand.fingers [AppController.previousFinger].stickerRotation.z);
		gameObject.transform.parent.localScale = AppController.curentHand.fingers [AppController.previousFinger].stickerSize;
		finalAnim.SetActive(true);

	}

	/// <summary>
	/// Acts only with exactly two touches that both moved this frame. It compares the current
	/// finger spread with the spread one frame earlier (position minus deltaPosition). Any growth
	/// scales up by one step and any shrink scales down by one, however far the fingers moved.
	/// </summary>
	private void checkForMultiTouch(){
		if (Input.touchCount == 2) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				if (Input.GetTouch (1).phase == TouchPhase.Moved) {

					midPoint = new Vector2 ((Input.GetTouch (0).position.x + Input.GetTouch (1).position.x) / 2, (Input.GetTouch (0).position.y + Input.GetTouch (1).position.y) / 2);
					midPoint = Camera.main.ScreenToWorldPoint (midPoint);

					curDist = Input.GetTouch (0).position - Input.GetTouch (1).position;

					prevDist = Input.GetTouch (0).position - Input.GetTouch (0).deltaPosition - (Input.GetTouch (1).position - Input.GetTouch (1).deltaPosition);

					float touchDelta = curDist.magnitude - prevDist.magnitude;

					if (touchDelta > 0) {
						// Growth is allowed only while both axes are below 1.3, and the result is
						// clamped, so 1.25 becomes 1.35 and then 1.3. z is always set to 1.
						if (parentObject.transform.localScale.x < MAXSCALE) {
							if (parentObject.transform.localScale.y < MAXSCALE) {
								Vector3 newScale = new Vector3 (
									                   parentObject.transform.localScale.x + scale_factor,
									                   parentObject.transform.localScale.y + scale_factor,
									                   1);
								newScale.x = newScale.x > MAXSCALE ? MAXSCALE : newScale.x;
								newScale.y = newScale.y > MAXSCALE ? MAXSCALE : newScale.y;
								scaleFromPosition (newScale, midPoint);
							}
						}
					}
					else if (touchDelta < 0) {
						// Shrinking mirrors this with a floor of 0.4, so 0.45 becomes 0.35 and
						// then 0.4.
						if (parentObject.transform.localScale.x > MIN_SCALE) {
							if (parentObject.transform.localScale.y > MIN_SCALE) {
								Vector3 newScale = 
									new Vector3 (
										parentObject.transform.localScale.x + (scale_factor * -1),
										parentObject.transform.localScale.y + (scale_factor * -1),
										1);
								newScale.x = newScale.x < MIN_SCALE ? MIN_SCALE : newScale.x;
								newScale.y = newScale.y < MIN_SCALE ? MIN_SCALE : newScale.y;
								scaleFromPosition (newScale, midPoint);

							}
						}
					}

				}
			}
		}
	}
	/// <summary>
	/// Sets parentObject's scale directly. Matching reads transform.parent's scale, so pinching
	/// affects matching only when parentObject is that same object.
	/// </summary>
	private void scaleFromPosition(Vector3 scale, Vector3 fromPos){
		parentObject.transform.localScale = scale;
	}
}
