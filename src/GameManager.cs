/*
 * Runs the game loop around the player. It freezes time at start and resumes it when the player
 * taps. Each frame it updates score, coins, top score and tutorial prompts from the player's x,
 * keeping them in PlayerPrefs. When an enemy sets cubadie, the next Update plays the death sound
 * and UI animations once and starts CubaDie. CubaDie rotates ads, freezes time and, when high is
 * set, reports the top score to a Google Play Games leaderboard. Escape and application pause open
 * the pause menu unless pausesystem marks the death screen as active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GooglePlayGames;

public class GameManager : MonoBehaviour {

    public GameObject cuba;
    public cubamove cubaM;
    public Text Score;
    public Text TopScore;
    public Text coins;
    public bool cubadie;
    public Animator powerAnim;
    public Animator resultAnim;
    public Animator pauseAnim;
    public Animator giftAnim;
    public Animator rateanim;
    public Animator earnAnim;
    public bool earn;
    bool earnallow;
    public CanvasGroup pausecanvas;
    public CanvasGroup topcanvas;
    public CanvasGroup giftcanvas;
    public Animator tapperANim;
    public bool pausesystem;
    public MenuController menuC;
    public GameObject topSCore;
    public CanvasGroup swipeleft;
    public CanvasGroup swiperight;
    public Text tut;
    public AudioSource camAudio;
    public AudioClip die;
    public AudioClip highAudio;
    bool high;
    public Advertisement ads;
    // Use this for initialization
    void Start()
    {
        cubaM = cuba.GetComponent<cubamove>();
        // Time stays frozen until Update sees cubaM.tap.
        Time.timeScale = 0;
        if (PlayerPrefs.GetInt("topscore") == 0)
        {
        }
        else
        {
            // A stored record s is marked at (s, s, 0), on the same diagonal along which
            // LevelGeneration places ladders.
            Instantiate(topSCore, new Vector3(PlayerPrefs.GetInt("topscore"), PlayerPrefs.GetInt("topscore"), 0), Quaternion.Euler(new Vector3(90,90, 0)));
        }
    }

   
    // Update is called once per frame
    void Update () {
        coins.text = string.Empty + PlayerPrefs.GetInt("coins");
        if (cubaM.donotmove == false)
        {
            if(cubaM.tap)
            {
                pausesystem = false;
                Time.timeScale = 1;
            }
        }
	    // The score is the player's x truncated to an int, so 7.9 shows 7.
	    Score.text = string.Empty + (int)cuba.transform.position.x;
        if((int)cuba.transform.position.x==2 && PlayerPrefs.GetInt("tutleft") ==0 )
        {
            swipeleft.alpha = 1;
            tut.text = "swipe left to move left";
        }
        // Tutorial steps run at x 2, 4 and 6. Reaching 4 marks the left prompt done and reaching 6
        // marks the right one done, so each prompt shows only until it is completed.
        if ((int)cuba.transform.position.x == 4 && PlayerPrefs.GetInt("tutright") == 0)
        {
            PlayerPrefs.SetInt("tutleft", 1);
            swipeleft.alpha = 0;
            swiperight.alpha = 1;
            tut.text = "swipe right to move right";
        }
        if ((int)cuba.transform.position.x == 6 )
        {
            PlayerPrefs.SetInt("tutright", 1);
            swipeleft.alpha = 0;
            swiperight.alpha = 0;
            tut.text = string.Empty;
        }
        // With no record saved, high starts true so no record sound plays; otherwise highAudio
        // plays the first time x passes the stored record.
        if (PlayerPrefs.GetInt("topscore") == 0)
        {
            high = true;
        }
        else
        {
            if (high == false)
            {
                if ((int)cuba.transform.position.x > PlayerPrefs.GetInt("topscore"))
                {
                    camAudio.PlayOneShot(highAudio);
                    high = true;
                }
            }
        }
        // This update must come after the check above; otherwise x would never exceed the
        // just-saved record and the record sound would never play.
        if ((int)cuba.transform.position.x > PlayerPrefs.GetInt("topscore"))
        {
            PlayerPrefs.SetInt("topscore", (int)cuba.transform.position.x);
        }
        TopScore.text = "Top Score\n" + PlayerPrefs.GetInt("topscore");
        if (cubadie)
        {
            camAudio.PlayOneShot(die);
            topcanvas.alpha = 1;
            pausesystem = true;
            // Clearing the flag makes the death handling run once per death.
            cubadie = false;
            StartCoroutine(CubaDie());
			tapperANim.Play("tappergo");
            powerAnim.Play("powergo");
            resultAnim.Play("resultmenucome");
            giftAnim.Play("giftcome");
            // The rate prompt shows only when ratecount is exactly 3.
            if (PlayerPrefs.GetInt("ratecount") == 3)
            {
                rateanim.Play("rateus");
            }
            if (earn)
            {
                earn = false;
                earnallow = true;
                earnAnim.Play("earncome");
            }
            pausecanvas.alpha = 0;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (pausesystem)
            {
                Application.Quit();
            }
            else
            {
                menuC.PauseButton();
            }
        }
	}

    IEnumerator CubaDie()
    {
        float adTime = Time.realtimeSinceStartup + 0.8f;
        float showTime = Time.realtimeSinceStartup + 1.5f;
        // The waits use realtimeSinceStartup because timeScale may be 0; the ad shows 0.8 s after
        // death and time freezes at 1.5 s.
        while (Time.realtimeSinceStartup < adTime)
        {
            yield return 0;
        }
        // ad1 cycles 0, 1, 2, 0 across deaths, so the three ad calls take turns; any other stored
        // value shows no ad.
        if (PlayerPrefs.GetInt("ad1") == 0)
        {
            PlayerPrefs.SetInt("ad1", 1);
            ads.AdShowresult1();

        }
        else if (PlayerPrefs.GetInt("ad1") == 1)
        {
            PlayerPrefs.SetInt("ad1", 2);
            ads.AdShowresult2();

        }
        else if (PlayerPrefs.GetInt("ad1") == 2)
        {
            PlayerPrefs.SetInt("ad1", 0);
            ads.AdShowresult3();

        }
        while (Time.realtimeSinceStartup < showTime)
        {
            yield return 0;
        }
        Time.timeScale = 0;
        if (high)
        {
            if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
            {
                Social.ReportScore(PlayerPrefs.GetInt("topscore"), "LEADERBOARD_ID", (bool success) =>
                {
                });
            }
            else
            {
                // When the user is not signed in, it activates Play Games and reports the score
                // inside the sign-in callback, whatever that callback's success value.
                PlayGamesPlatform.Activate();
                // authenticate user:
                Social.localUser.Authenticate((bool success) =>
                {
                    // submit score:
                    Social.ReportScore(PlayerPrefs.GetInt("topscore"), "LEADERBOARD_ID", (bool success) =>
                    {
                    });
                });
            }
        }
    }

    void OnApplicationPause()
    {
        if (!pausesystem)
        {
            menuC.PauseButton();
        }
    }

    IEnumerator DelayedResume()
    {
        // Waits 1.5 real seconds, because a scaled wait would never end while timeScale is 0, then
        // restores normal speed.
        float showTime = Time.realtimeSinceStartup + 1.5f;
        while (Time.realtimeSinceStartup < showTime)
        {
            yield return 0;
        }
        Time.timeScale = 1;
    }
   
}
