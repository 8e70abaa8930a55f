/*
 * Moves the player one grid step per swipe, tap or directional button. Right and left shift z by
 * one within -10 to 10, and up and down shift x and y together by one. On release it records the
 * start point and endPos, then each frame interpolates position along the curve ac while squashing
 * the child named cuba and easing its scale back to 1. A new step is accepted only when the object
 * sits exactly on endPos, so steps cannot stack mid-flight. MenuController's pause sets donotmove,
 * which halts input and interpolation, and a tap on the Tapper object clears GameManager's
 * pausesystem.
 */
using UnityEngine;
using System.Collections;

public class cubamove : MonoBehaviour 
{
	public Transform child;
	public AnimationCurve ac;
	public Animation anim;
	
	Ray ray;
	RaycastHit rayHitInfo = new RaycastHit();
	
	float currentLerpTime;
	float currentScaleTime;
	
	/// <summary>
	/// Starts at 1 so that the first release passes the perc &gt;= 1 check and arms a move.
	/// </summary>
	float perc = 1;
	float scalePerc;
	
	/// <summary>
	/// Stays false until the first drag or held button, so no interpolation runs before that.
	/// </summary>
	bool firstInp;
	
	Vector3 startPos;
	Vector3 endPos;
	
	Vector3 startScale;
	Vector3 endScale;
	
	public float lerpSpeed = 5;
	public float scaleSpeed = 3;
	public float scaleChange = 0.1f;
	public bool donotmove;
	 Vector2 swipeStart;
	public float minSwipeDistX;
	public float minSwipeDistY;
	
	public bool tap;
	public bool right;
	public bool left;
	public bool up;
	public bool down;
	public bool frontF;
	public AudioSource cubaAudio;
	public AudioClip jump;
	public AudioClip whistle;

	public Animator powerAnim;
	public CanvasGroup tapcanvas;
	public CanvasGroup swipeleft;
	public CanvasGroup swiperight;
	public GameManager gman;

	
	void Start()
	{
		// In this script it is cleared only when the Tapper is tapped while the player rests on
		// endPos.
		gman.pausesystem = true;
		anim = transform.FindChild("cuba").GetComponent<Animation>();
		child =transform.FindChild("cuba");

		donotmove = false;
		soundgo();

	}

	void soundgo(){
		StartCoroutine(again());
	}
	
	void Update () {
		if(!donotmove){
			if(Input.touchCount>0){
				Touch touch = Input.touches[0];
				switch(touch.phase){
				case TouchPhase.Began:
					swipeStart = touch.position;
					currentScaleTime = 0;
					break;
				case TouchPhase.Moved:
					startScale = transform.localScale;
					endScale = new Vector3(transform.localScale.x, this.transform.localScale.y,this.transform.localScale.z+scaleChange);
					firstInp = true;
					break;
				case TouchPhase.Ended:
					// A release restarts the interpolation only after the previous one has run its
					// course. It captures startPos before the direction code below replaces
					// endPos.
					if(perc >= 1){
						anim.Play("cubamove");
						currentLerpTime = 0;
						currentScaleTime = 0;
						perc = 0;
						startPos = transform.position;
						startScale = transform.localScale;
						
						endScale = new Vector3(1,1,1);
					}
					var swipeDistHorizontal = (new Vector3(touch.position.x,0,0) - new Vector3(swipeStart.x,0,0)).magnitude;
					var swipeDistVertical = (new Vector3(0,touch.position.y,0) - new Vector3(0,swipeStart.y,0)).magnitude;
					// The larger axis wins. An exactly equal travel, such as a touch that does not
					// move at all, falls through to the tap check.
					if(swipeDistHorizontal > swipeDistVertical)//////HORIZONTAL/////////
					{
						if(swipeDistHorizontal > minSwipeDistX){
							var swipeValueX = Mathf.Sign(touch.position.x-swipeStart.x);
							// Rightward swipes step toward negative z, and the tutorial hint is
							// hidden only while tutright is 0.
							if(swipeValueX > 0 && transform.position==endPos){
								if(this.transform.position.z>-10){
									if(PlayerPrefs.GetInt("tutright")==0){
										swiperight.alpha =0;
									}
									right =true;
									cubaAudio.PlayOneShot(jump);
									endPos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z-1);
								}
							}
							else if(swipeValueX < 0 && transform.position==endPos){
								if(this.transform.position.z<10){
									if(PlayerPrefs.GetInt("tutleft")==0){
										swipeleft.alpha = 0;
									}
									left = true;
									cubaAudio.PlayOneShot(jump);
									endPos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z+1);
								}
							}
						}
					}
					else if(swipeDistHorizontal < swipeDistVertical)
					{
						if(swipeDistVertical > minSwipeDistY){
							var swipeValueY = Mathf.Sign(touch.position.y-swipeStart.y);
							if(swipeValueY > 0 && transform.position==endPos){
								up =true;
								cubaAudio.PlayOneShot(jump);
								frontF = true;
								endPos = new Vector3(this.transform.position.x + 1, this.transform.position.y+1, this.transform.position.z);
							}
							
							else if(swipeValueY< 0 && transform.position==endPos){
								down = true;
								cubaAudio.PlayOneShot(jump);
								endPos = new Vector3(this.transform.position.x -1, this.transform.position.y-1, this.transform.position.z);
							}
						}
					}
					else{
						//Check if it's the tapper
						ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
						// The ray is cast from the main camera, so the tap counts only if the
						// touch point hits an object tagged Tapper.
						if(Physics.Raycast(ray, out rayHitInfo) && rayHitInfo.transform.gameObject.tag=="Tapper"){
							tap = true;
							frontF = true;
							powerAnim.Play("powercome");
							tapcanvas.alpha =0;
							if(transform.position == endPos){
								gman.pausesystem = false;
								cubaAudio.PlayOneShot(jump);
								endPos = new Vector3(transform.position.x + 1, this.transform.position.y+1, this.transform.position.z);
							}
						}
					}
					
					break;
				}
				
			}
			
			
			
			
			// Directional buttons mirror the touch flow: a press resets the squash timer, holding
			// sets the squash target, and a release arms the move.
			if(Input.GetButtonDown("up") || Input.GetButtonDown("down") || Input.GetButtonDown("left") || Input.GetButtonDown("right")){
				currentScaleTime = 0;
			}
			
			if(Input.GetButton("up") || Input.GetButton("down") || Input.GetButton("left") || Input.GetButton("right")){
				
				startScale = transform.localScale;
				endScale = new Vector3(transform.localScale.x, this.transform.localScale.y-scaleChange,this.transform.localScale.z+scaleChange);
				firstInp = true;
			}
			
			if(Input.GetButtonUp("up") || Input.GetButtonUp("down") || Input.GetButtonUp("left") || Input.GetButtonUp("right")){
				if(perc >= 1){
					anim.Play("cubamove");
					
					currentLerpTime = 0;
					currentScaleTime = 0;
					perc = 0;
					startPos = transform.position;
					startScale = transform.localScale;
					
					endScale = new Vector3(1,1,1);
				}
			}
			
			
			// These checks run after the release block above, so startPos already holds the
			// current position when endPos moves.
			if(Input.GetButtonUp("right")&& transform.position==endPos){
				if(this.transform.position.z>-10){
					endPos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z-1);
				}
			}
			if(Input.GetButtonUp("left")&& transform.position==endPos){
				if(this.transform.position.z<10){
					endPos = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z+1);
				}
			}
			
			if(Input.GetButtonUp("up")&& transform.position==endPos){
				endPos = new Vector3(this.transform.position.x + 1, this.transform.position.y+1, this.transform.position.z);
			}
			if(Input.GetButtonUp("down")&& transform.position==endPos){
				endPos = new Vector3(this.transform.position.x - 1, this.transform.position.y-1, this.transform.position.z);
			}
			
			
			if(firstInp){
				// perc equals elapsed time multiplied by lerpSpeed. At the default of 5, a step
				// reaches perc 1 after 0.2 seconds, and at scaleSpeed 3 the squash reaches 1 after
				// about 0.33 seconds.
				currentLerpTime += Time.deltaTime * lerpSpeed;
				perc = currentLerpTime;
				transform.position = Vector3.Lerp(startPos,endPos,ac.Evaluate(perc));
				
				currentScaleTime += Time.deltaTime * scaleSpeed;
				scalePerc = currentScaleTime;
				child.transform.localScale = Vector3.Lerp(startScale, endScale, ac.Evaluate(scalePerc));
				
				
				
			}


		}
		
		
		
		

		
		
		
	}


	IEnumerator again()
	{
		// Real time keeps the whistle on its 20-second cycle even while the time scale is zero.
		// soundgo then starts a fresh coroutine, so this repeats for as long as the object runs
		// coroutines.
		float jumpTime = Time.realtimeSinceStartup + 20;
		while(Time.realtimeSinceStartup < jumpTime)
		{
			yield return 0;
		}

		cubaAudio.PlayOneShot(whistle);
		soundgo();
		
		
	}


}
