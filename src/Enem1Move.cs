/*
 * Moves an enemy in hops, each one unit lower and one unit toward negative x. About every second
 * of game time, Update starts Jump, which waits 0.6 real seconds and then sets the next target.
 * Update then lerps toward that target through the curve ac. A separate coroutine loop plays the
 * hmm clip every 7 real seconds for as long as the object lives.
 */
using UnityEngine;
using System.Collections;

public class Enem1Move : MonoBehaviour {
	public float lerpSpeed=5f;
	public float scaleSpeed=3f;
	public float scaleChange=0.1f;
	public Transform child;
	public AnimationCurve ac;
	public Animation anim;
	private float currentLerpTime;
	private float currentScaleTime;
	private float perc=1f;
	private float scalePerc;
	private bool firstInp;
	private Vector3 startPos;
	private Vector3 endPos;
	private Vector3 startScale;
	private Vector3 endScale;
	private float jumpTimer;
    public AudioSource audio;
    public AudioClip hmm;
    // Use this for initialization
	void Start () {
		// Both lookups need a child named enemy1, and that child must carry an Animation.
		anim=gameObject.transform.FindChild ("enemy1").GetComponent<Animation> ();
		child=gameObject.transform.FindChild ("enemy1");
		startPos = transform.localPosition;
        audio = GetComponent<AudioSource>();
        soundgo();
	}
    void soundgo()
    {
        StartCoroutine(again());
    }
	// Update is called once per frame
	void Update () {
		jumpTimer+=1f*Time.deltaTime;
		if(jumpTimer>1f){
			currentScaleTime=0;
			jumpTimer=0;
			StartCoroutine (Jump ());
		}
		if(firstInp){
			currentLerpTime+=Time.deltaTime * lerpSpeed;
			// perc is not clamped; with lerpSpeed 5 it reaches 1 after 0.2 s, which lets the next
			// Jump pick a new start.
			perc=currentLerpTime;
			transform.position=Vector3.Lerp(startPos,endPos,ac.Evaluate(perc));
		}
	}

	IEnumerator Jump(){
		float jumpTime=Time.realtimeSinceStartup+0.6f;
		while(Time.realtimeSinceStartup<jumpTime){
            startScale = transform.localScale;
            endScale = new Vector3(transform.localScale.x, transform.localScale.y - scaleChange, transform.localScale.z + scaleChange);
            yield return 0;
		}
		firstInp = true;
		endPos = new Vector3 (transform.localPosition.x-1, transform.localPosition.y-1, transform.localPosition.z);
		// A new hop starts only once the last lerp has finished; perc begins at 1, so the first
		// Jump qualifies.
		if (perc >= 1) {
			anim.Play("enemy1move");
			currentLerpTime=0;
			currentScaleTime=0;
			perc=0;
			startPos = transform.localPosition;
		}
	}
    IEnumerator again()
    {
        float jumpTime = Time.realtimeSinceStartup + 7f;
        while (Time.realtimeSinceStartup < jumpTime)
        {
            yield return 0;
        }
        audio.PlayOneShot(hmm);
        soundgo();
    }
}
