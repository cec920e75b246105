/*
 * Turns input into sideways moves. Right-arrow presses, left-arrow releases and horizontal touch
 * swipes each find the object named "s" plus numSwipe, set its Sphere's moveSide to 1 (right) or 2
 * (left), and advance numSwipe by one.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour {

	public float minSwipeDistY;
	public float minSwipeDistX;
	private Vector2 startPos;

	/// <summary>
	/// Static, so it is shared by every SwipeDetector; it is not reset here.
	/// </summary>
	public static int numSwipe;

	void Update () {

		if (Input.GetKeyDown (KeyCode.RightArrow) && GameObject.Find ("s" + numSwipe) != null) {
			GameObject.Find ("s" + numSwipe).GetComponent<Sphere> ().moveSide = 1;
			numSwipe += 1;
		}

		if (Input.GetKeyUp (KeyCode.LeftArrow) && GameObject.Find ("s" + numSwipe) != null) {
			GameObject.Find ("s" + numSwipe).GetComponent<Sphere> ().moveSide = 2;
			numSwipe += 1;
		}


		if (Input.touchCount > 0) {

			Touch touch = Input.touches[0];	
				switch (touch.phase) {
				case TouchPhase.Began:
					startPos = touch.position;
					break;
				case TouchPhase.Ended:
						// Only x distance counts. For a start x of 100 and an end x of 40 this
						// gives 60, a left swipe if it exceeds minSwipeDistX.
						float swipeDistHorizontal = (new Vector3 (touch.position.x, 0, 0) - new Vector3 (startPos.x, 0, 0)).magnitude;

						if (swipeDistHorizontal > minSwipeDistX && GameObject.Find ("s" + numSwipe) != null) {
							float swipeValue = Mathf.Sign (touch.position.x - startPos.x);

							if (swipeValue > 0){ //right swipe
								GameObject.Find("s" + numSwipe).GetComponent<Sphere>().moveSide = 1;
								numSwipe += 1;
							}
								
							else if (swipeValue < 0){ //left swipe
								GameObject.Find("s" + numSwipe).GetComponent<Sphere>().moveSide = 2;
								numSwipe += 1;
							}
								
						
						}

					
							
						break;
					} 
		}

	
	}

}
