/*
 * Moves the warrior forward in timed hops and destroys it along with any enemy it touches. Update
 * adds elapsed time to jumpTimer and starts Jump each time jumpTimer passes 0.5 seconds. Jump waits
 * about 0.2 seconds of real time, then sets endPos one unit up and one unit right. It restarts the
 * hop from the current position only when the previous hop has reached its end. Update then moves
 * the warrior along the curve ac once firstInp is set.
 */
using UnityEngine;
using System.Collections;

public class Warrior : MonoBehaviour {

	public float lerpSpeed = 5.0f;
	public float scaleSpeed = 3.0f;
	public float scaleChange = 0.1f;
	public Transform child;
	float perc = 1.0f;

	public AnimationCurve ac;

	public Animation anim;
	float currentLerpTime;
	float currentScaleTime;

	float scalePerc;

	bool firstInp;
	Vector3 startPos;
	Vector3 endPos;

	Vector3 startScale;
	Vector3 endScale;
	float jumpTimer;
	public GameObject blast1;

	public AudioSource camAudio;
	public AudioClip bombClip;


	void Start () {
		anim = gameObject.transform.FindChild ("body").GetComponent<Animation>();
		child = gameObject.transform.FindChild ("body");
		startPos = transform.localPosition;
		camAudio=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
	}


	void Update () {
		jumpTimer += 1 * Time.deltaTime;
		if (jumpTimer > 0.5f) {		
			currentScaleTime = 0;
			jumpTimer=0;
			StartCoroutine (Jump());
		}
			
		if (firstInp) {
			currentLerpTime += Time.deltaTime * lerpSpeed;
			// With lerpSpeed 5, perc climbs from 0 to 1 in 0.2 seconds; perc starts at 1, so the
			// first Jump restarts the hop at once.
			perc = currentLerpTime;
			transform.position = Vector3.Lerp (startPos, endPos, ac.Evaluate(perc));
			}
		
	}
	IEnumerator Jump() {
		float jumpTime = Time.realtimeSinceStartup + 0.2f;
		while(Time.realtimeSinceStartup < jumpTime)
		{
			startScale = transform.localScale;
			endScale = new Vector3 (transform.localScale.x, transform.localScale.y - scaleChange, transform.localScale.z + scaleChange);
			yield return 0;
		}
		firstInp = true;
		endPos = new Vector3 (transform.localPosition.x + 1, transform.localPosition.y + 1, transform.localPosition.z);
		if (perc >= 1) {
			anim.Play ("warriormove");
			currentLerpTime = 0;
			currentScaleTime = 0;
			perc = 0;
			startPos = transform.localPosition;
		}

	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "enemy1" || other.tag == "enemy") {
			camAudio.PlayOneShot(bombClip);
			Destroy (other.gameObject);
			Destroy (this.gameObject);
			Instantiate (blast1, this.transform.position, Quaternion.identity);
		}
	}
}
