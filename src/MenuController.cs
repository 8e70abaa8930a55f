/*
 * Drives the in-game menus: pausing and resuming play, the sound toggle, the shop, settings and
 * tutorial panels, a timed free gift and the leaderboard. Much of its state lives in PlayerPrefs
 * as integers shared with other scripts, such as sound (0 on, 1 off), giftready, coins and
 * ratecount. The gift countdown itself is read from the persistent NeverDestroy object. Pausing
 * freezes time, tells GameManager and the cubamove player to stop, swaps panel animations and
 * shows an interstitial after a real-time delay, and resume reverses each of these steps.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class MenuController : MonoBehaviour {

	public Animator powerAnim;
	public Animator resultAnim;
	public Animator pauseAnim;
	public Animator giftAnim;
	public Animator rateanim;
	public Animator earnAnim;
	public bool earn;
	/// <summary>
	/// Set when PauseButton consumes earn, so that resume knows to play the earn panel's exit
	/// animation.
	/// </summary>
	bool earnallow;

	public CanvasGroup pausecanvas;
	public CanvasGroup topcanvas;
	public CanvasGroup giftcanvas;

	public Button giftButton;
	public Animator tapperANim;
	public Animator settingAnim;
	public GameManager gameM;
	public Animator shopAnim;
	public NeverDestroy never;

	public Text giftText;
	public Animator gotcoins;
	public Text gotText;
	public PowerButton powerButton;
	public Advertisement ads;
	public Button sound;
	public Sprite soundOn;
	public Sprite soundOff;
	public Animator tutAnim;
	public Animator shoptutanim;
	public cubamove cubascript;
	public AudioSource camAudio;
	public AudioClip coinsget;

	void Start () {
		if(PlayerPrefs.GetInt("stut")==0){
			shoptutanim.Play("shoptut");
		}

		never = GameObject.FindGameObjectWithTag("never").GetComponent<NeverDestroy>();

		if(PlayerPrefs.GetInt("giftready")==0){
			giftcanvas.alpha = 0;
			giftButton.interactable = false;

			// The cast binds before the division, so a showTime of 125.7 becomes 125, which is
			// shown as 2 min 5 sec.
			giftText.text = "Free Gift in " + (int)never.showTime/60 + " min " + (int)never.showTime%60 + " sec";
		}
		else{
			giftcanvas.alpha = 1;
			giftButton.interactable = true;
			giftText.text = "Collect your gift.";
		}

		if(PlayerPrefs.GetInt("sound")==0){
			AudioListener.pause = false;
			AudioListener.volume =1;
			sound.image.overrideSprite = soundOn;
		}
		else{
			AudioListener.pause = true;
			AudioListener.volume =0;
			sound.image.overrideSprite = soundOff;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// This is polled every frame because NeverDestroy flips giftready to 1 when its countdown
		// ends. Until then, the remaining-time text is refreshed here.
		if(PlayerPrefs.GetInt("giftready")==1){
			giftcanvas.alpha = 1;
			giftButton.interactable = true;
			giftText.text = "Collect your gift.";
		}
		else{
			giftcanvas.alpha = 0;
			giftButton.interactable = false;
			giftText.text = "Free Gift in " + (int)never.showTime/60 + " min " + (int)never.showTime%60 + " sec";
		}
	}

	public void soundButton(){
		// Only the values 0 and 1 toggle here, while Start treats any nonzero value as muted.
		if(PlayerPrefs.GetInt("sound")==0){
			sound.image.overrideSprite = soundOff;
			AudioListener.pause = true;
			AudioListener.volume =0;
			PlayerPrefs.SetInt("sound",1);

		}
		else if(PlayerPrefs.GetInt("sound")==1){
			sound.image.overrideSprite = soundOn;
			AudioListener.pause = false;
			AudioListener.volume =1;
			PlayerPrefs.SetInt("sound",0);
		}
	}

	public void PauseButton(){
		topcanvas.alpha = 1;
	
		gameM.pausesystem = true;
		cubascript.donotmove =true;
		// With time frozen, the ad delay below has to count real time rather than scaled time.
		Time.timeScale = 0;
	
		tapperANim.Play("tappergo");
		powerAnim.Play("powergo");
		pauseAnim.Play("resultmenucome");
		giftAnim.Play("giftcome");
		// The rate prompt appears only when ratecount is exactly 3. ratebutton sets it to 4, so
		// the prompt stops showing after that.
		if(PlayerPrefs.GetInt("ratecount")==3){
			rateanim.Play("rateus");
		}
		if(earn){
			earn = false;
			earnallow = true;
			earnAnim.Play("earncome");
		}
		
		pausecanvas.alpha = 0;
			StartCoroutine(DelayedPauseAd());	
	}

	public void resume(){
		topcanvas.alpha = 0;
	
		gameM.pausesystem = false;
		cubascript.donotmove =false;
		powerAnim.Play("powercome");
		pauseAnim.Play("resultmenu");
		giftAnim.Play("giftgo");
		if(PlayerPrefs.GetInt("ratecount")==3){
			rateanim.Play("rateusgo");
		}
		if(earnallow){
			earnallow = false;
			earnAnim.Play("earngo");
		}

		pausecanvas.alpha =1;
		Time.timeScale =1;
		tapperANim.Play("tappercome");
	}

	public void RePlay(){
		// Reloads the current scene from scratch.
		Application.LoadLevel(Application.loadedLevel);
		
	}
	public void SettingButton(){
		resultAnim.Play("resultmenu");
		settingAnim.Play("settingmenucome");
	}
	public void Skip(){
		resultAnim.Play("resultmenucome");
		settingAnim.Play("settingmenu");
	}
	public void shopButton(){
		if(PlayerPrefs.GetInt("stut")==0){
			PlayerPrefs.SetInt("stut",1);
		}
		powerButton.cart();
		shopAnim.Play("shopcome");
	}
	public void shopBack(){
		shoptutanim.SetBool("stop",true);
		shopAnim.Play("shopgo");
	}
	public void giftbutton(){
		// Counts collected gifts up to 3, which enables the rate prompt on pause. Values of 3 or
		// more stay unchanged.
		if(PlayerPrefs.GetInt("ratecount")==0){
			PlayerPrefs.SetInt("ratecount",1);
		}
		else if(PlayerPrefs.GetInt("ratecount")==1){
			PlayerPrefs.SetInt("ratecount",2);
		}
		else if(PlayerPrefs.GetInt("ratecount")==2){
			PlayerPrefs.SetInt("ratecount",3);
		}
		camAudio.PlayOneShot(coinsget);
		giftcanvas.alpha = 0;
		giftButton.interactable = false;

		// The integer overload excludes the maximum, so the award is 40 to 79 coins.
		int randomCoins = Random.Range(40,80);
		PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins")+randomCoins);
		gotText.text = "Got " + randomCoins + " coins.";

		gotcoins.Play("earncoinscomengo");

		giftAnim.Play("giftgo");
		// Resetting giftready to 0 restarts the NeverDestroy countdown.
		PlayerPrefs.SetInt("giftready",0);
		
	}
	public void leaderboardbutton(){
		if(PlayGamesPlatform.Instance.IsAuthenticated()){
			Social.ReportScore(PlayerPrefs.GetInt("topscore"),"LEADERBOARD_ID", (bool success)=>{});
			Social.ShowLeaderboardUI();
		}
		else{
			PlayGamesPlatform.Activate();
			// The callback ignores the success flag, and it reports the score and opens the
			// leaderboard either way.
			Social.localUser.Authenticate((bool success)=>{
				Social.ReportScore(PlayerPrefs.GetInt("topscore"),"LEADERBOARD_ID", (bool success)=>{});
				Social.ShowLeaderboardUI();
			});
		}
		
	}
	IEnumerator DelayedPauseAd()
	{
		float showTime = Time.realtimeSinceStartup + 1.5f;
		while(Time.realtimeSinceStartup < showTime)
		{
			yield return 0;
		}
		
		ads.AdShowpause();
		

	}

	public void tutbutton(){
		tutAnim.Play("tutcome");
	}

	public void tutback(){
		tutAnim.Play("tutgo");
	}

	public void ratebutton(){
		PlayerPrefs.SetInt("ratecount",4);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.PelsaTix.cubajumpcrossyladder");
	}
}
