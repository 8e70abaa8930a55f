/*
 * Classifies the first touch on release as a horizontal swipe, a vertical swipe or a tap by
 * comparing its travel on each axis against thresholds. Only the tap outcome sets any state, and
 * the direction branches do nothing.
 */
using UnityEngine;

public class Test : MonoBehaviour {

	public float minSwipeDistX;
	public float minSwipeDistY;
	 Vector2 startPos;

	public bool tap;
	
	void Update () {
		if(Input.touchCount>0){
			Touch touch = Input.touches[0];
			switch(touch.phase){
			case TouchPhase.Began:
				startPos = touch.position;
				break;
			case TouchPhase.Ended:
				
				var swipeDistHorizontal = (new Vector3(touch.position.x,0,0) - new Vector3(startPos.x,0,0)).magnitude;
				var swipeDistVertical = (new Vector3(0,touch.position.y,0) - new Vector3(0,startPos.y,0)).magnitude;
				
				if(swipeDistHorizontal > minSwipeDistX){
					var swipeValueX = Mathf.Sign(touch.position.x-startPos.x);
					if(swipeValueX > 0){
						//The right Input
					}
					else if(swipeValueX < 0){
						//The left Input
					}
				}
				
				// A tap needs both axes within threshold. With both thresholds at 50, a touch from
				// (100,100) to (120,130) travels 20 and 30 and sets tap, which this code never
				// clears.
				if(swipeDistVertical > minSwipeDistY){
					var swipeValueY = Mathf.Sign(touch.position.y-startPos.y);
					if(swipeValueY > 0){
						//The up Input
					}
					else if(swipeValueY< 0){
						//The down Input
					}
				}
				else if(swipeDistHorizontal <= minSwipeDistX){
					tap = true;
				}
				break;
			}
		}
	}
}
