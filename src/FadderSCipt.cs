/*
 * Fades a canvas group once from opaque to clear, shortly after start, using unscaled real time so
 * the fade still runs while the time scale is zero.
 */
using UnityEngine;
using System.Collections;

public class FadderSCipt : MonoBehaviour {

	public CanvasGroup canvasFadder;
	public float duration =2f;

	// Use this for initialization
	void Start () {
		StartCoroutine(FadeOut());

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator FadeOut(){
		float waitTime = Time.realtimeSinceStartup + 0.1f;
		while(Time.realtimeSinceStartup < waitTime)
		{
			yield return 0;
		}


		float timer = 0;
		while (timer < duration)
		{
			float progress = timer / duration;
			
			canvasFadder.alpha = 1f - progress;
			
			yield return null;
			timer += Time.unscaledDeltaTime;
		}
		
		// The loop exits before progress reaches 1, so alpha is set to exactly 0 here to remove
		// the small leftover.
		canvasFadder.alpha = 0;
	}


}
