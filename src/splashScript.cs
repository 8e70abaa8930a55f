/*
 * Runs the whole splash sequence as one coroutine started from Start. Every wait is a real-time
 * deadline measured from the coroutine's start. At 0.3 seconds it requests an ad and plays a
 * sound; at 4 seconds it fades out and back in over a new sprite. At 8 seconds it signs in to Play
 * Games, fades once more and loads level1.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class splashScript : MonoBehaviour {

	public Sprite gamesplash;
	public Image image;
	public CanvasGroup canvasFade;
	public float duration = 0.5f;
	public AudioSource audio;
	public AudioClip clipsplash;
	public Advertisement ads;
	// Use this for initialization
	void Start () {
		StartCoroutine (SplashSequence ());
	}
	
	// Update is called once per frame
	void Update () {

	}

	IEnumerator SplashSequence()
	{
		float AdLoadTime = Time.realtimeSinceStartup + 0.3f;
		float GameSplashTime = Time.realtimeSinceStartup + 4.0f;
		float waitTime = Time.realtimeSinceStartup + 8.0f;
		while (Time.realtimeSinceStartup < AdLoadTime) {
			yield return 0;
		}
		ads.AdRequest ();
		audio.PlayOneShot (clipsplash);
		while (Time.realtimeSinceStartup < GameSplashTime) {
			yield return 0;	
		}
		PlayerPrefs.SetInt ("ad1",0);
		//Fade after Ads Appeared
		for(float timer = 0; timer < duration; timer += Time.deltaTime)
		{
			// Example: with duration 0.5 and timer 0.25, progress is 0.5; the loop stops before
			// timer reaches duration.
			float progress = timer / duration;
			
			canvasFade.alpha = 0 + progress;
			
			yield return null;
		}
		image.overrideSprite = gamesplash;
		//Fade into splash
		for(float timer = 0; timer < duration; timer += Time.deltaTime)
		{
			float progress = timer / duration;
			
			canvasFade.alpha = 1 - progress;
			yield return null;
		}

		while (Time.realtimeSinceStartup < waitTime) {
			yield return 0;	
		}


		PlayGamesPlatform.Activate ();
		// The sign-in result is ignored, so level1 loads whether or not sign-in succeeds.
		Social.localUser.Authenticate ((bool success) => {
			;
		});
		//Fade in to Move to Main Menu
		for(float timer = 0; timer < duration; timer += Time.deltaTime)
		{
			float progress = timer / duration;
			
			canvasFade.alpha = 0 + progress;
			
			yield return null;
		}
		Application.LoadLevel("level1");
	}


}
