/*
 * Runs the in-game power buttons and their shop, keeping every charge count, level, unlock flag,
 * coin balance and tutorial flag in PlayerPrefs so they last between sessions. The buy, upgrade
 * and unlock methods check and take coins, change those keys, then call cart to redraw shop
 * labels, star images, prices and button states from the stored values. The power methods spend
 * one stored charge, spawn prefabs around the cuba object or change camera and light values, and
 * set flags that Update advances each frame until the effect ends. Counts are never kept in
 * fields; every label is refilled by reading PlayerPrefs again.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no counts of its own; the per-frame state is limited to the three effect flags and their
/// timers below.
/// </summary>
public class PowerButton : MonoBehaviour
{
	/// <summary>
	/// Its dir field is set to 0.008 by powerDefence1 and set back to 0.02 by Update when that
	/// effect ends.
	/// </summary>
	public CameraFollow cam;

	/// <summary>
	/// True while the effect started by powerDefence1 runs; Update clears it once pd1Time reaches
	/// the stored powerdef1 seconds.
	/// </summary>
	private bool pd1;

	/// <summary>
	/// True while the armor button waits after powerDefence2; Update re-enables pd2button and
	/// clears it after powerdef2 seconds.
	/// </summary>
	private bool pd2;

	/// <summary>
	/// True while the light raised by cubaBang stays bright; Update restores the light to 1.3 after
	/// 0.3 seconds.
	/// </summary>
	private bool pa2;

	/// <summary>
	/// Like pd1Time and pa2Time, adds up Time.deltaTime while its flag is set and goes back to 0
	/// when the effect ends, so each use counts from zero.
	/// </summary>
	private float pd2Time;

	private float pd1Time;

	private float pa2Time;

	public GameObject armor;

	/// <summary>
	/// Spawn origin for armor, warriors, bombs and the bang effects; its x position also gates the
	/// bomb tutorial in Update.
	/// </summary>
	public GameObject cuba;

	/// <summary>
	/// Disabled by powerDefence2 and re-enabled by Update, so armor cannot be spawned again until
	/// powerdef2 seconds have passed.
	/// </summary>
	public Button pd2button;

	public GameObject Warrior;

	public GameObject CubaBangflash;

	public GameObject BigBang;

	public Light directional;

	public Animation camanim;

	public GameObject bomb;

	/// <summary>
	/// Laid over a power button while its lock key is 0; cart clears the override to null once the
	/// power is unlocked.
	/// </summary>
	public Sprite lockSprite;

	public Button warriorbutton;

	public Button bangButton;

	public Button armorbutton;

	public Button timerbutton;

	public Button bombbutton;

	public Animator infoAnim;

	public Text armorText;

	public Text warriorText;

	public Text bangText;

	public Text timerText;

	public Text bombText;

	public Text armorTextbuy;

	public Text warriorTextbuy;

	public Text bangTextbuy;

	public Text timerTextbuy;

	public Text bombTextbuy;

	public Text armorTextbuyprice;

	public Text warriorTextbuyprice;

	public Text bangTextbuyprice;

	public Text timerTextbuyprice;

	public Text bombTextbuyprice;

	public Text armorTextupgradeprice;

	public Text warriorTextupgradeprice;

	public Text bangTextupgradeprice;

	public Text timerTextupgradeprice;

	public Text bombTextupgradeprice;

	/// <summary>
	/// Set to alpha 0 to hide an upgrade price once that power reaches level 3 or, for bang, once
	/// it is unlocked.
	/// </summary>
	public CanvasGroup armorupgradepricecanvas;

	public CanvasGroup bombupgradepricecanvas;

	public CanvasGroup bangupgradepricecanvas;

	public CanvasGroup timerupgradepricecanvas;

	public CanvasGroup warriorupgradepricecanvas;

	/// <summary>
	/// star through star3 show levels 0 to 3 on the shop star images.
	/// </summary>
	public Sprite star;

	public Sprite star1;

	public Sprite star2;

	public Sprite star3;

	/// <summary>
	/// upgraded marks a maxed upgrade button, upgrade one that can still level up, and unlock one
	/// whose power is still locked.
	/// </summary>
	public Sprite upgraded;

	public Sprite upgrade;

	public Sprite unlock;

	public Image armorstarimage;

	public Image bombstarimage;

	public Image bangstarimage;

	public Image warriorstarimage;

	public Image timerstarimage;

	public Animator infobuyAnim;

	/// <summary>
	/// Alpha 0 hides these groups while the matching power is locked; cart sets alpha 1 after
	/// unlock.
	/// </summary>
	public CanvasGroup warriorcanvas;

	public CanvasGroup bangcanvas;

	public CanvasGroup armorcanvas;

	public Button bombbuy;

	public Button bangbuy;

	public Button armorbuy;

	public Button warriorbuy;

	public Button timerbuy;

	public Button bombupgrade;

	public Button bangupgrade;

	public Button warriorupgrade;

	public Button timerupgrade;

	public Button armorupgrade;

	/// <summary>
	/// These all play the same earncoinscomengo state; which Animator is used tells the player
	/// whether coins were short, an upgrade or unlock succeeded, or bang was unlocked.
	/// </summary>
	public Animator lowbalanceanim;

	public Animator upgradedAnim;

	public Animator luckyplayer;

	public Animator unlockAnim;

	public AudioSource camAudio;

	public AudioClip armoraudio;

	public AudioClip warrioraudio;

	public AudioClip bombaudio;

	public AudioClip bangaudio;

	public AudioClip timeraudio;

	public AudioClip upgradeaudio;

	public AudioClip buyaudio;

	/// <summary>
	/// Both play shoptut from Update every frame until the btut or wutut key turns 1; bombAttack
	/// and warriorupgradebutton set those keys and the stop parameter.
	/// </summary>
	public Animator bombtutAnim;

	public Animator warriorupgradetutAnim;

	/// <summary>
	/// Clears the effect timers, lays the lock sprite over each locked power and hides its group,
	/// fills the counters now and again after one real second, then draws the shop with cart.
	/// </summary>
	private void Start()
	{
		this.pd1Time = 0f;
		this.pd2Time = 0f;
		this.pa2Time = 0f;
		// GetInt returns 0 for a key never saved, so on a first run warrior, bang and armor are
		// all treated as locked.
		if (PlayerPrefs.GetInt("warriorlock") == 0)
		{
			this.warriorbutton.image.overrideSprite = this.lockSprite;
			this.warriorcanvas.alpha = 0f;
		}
		if (PlayerPrefs.GetInt("banglock") == 0)
		{
			this.bangButton.image.overrideSprite = this.lockSprite;
			this.bangcanvas.alpha = 0f;
		}
		if (PlayerPrefs.GetInt("armorlock") == 0)
		{
			this.armorbutton.image.overrideSprite = this.lockSprite;
			this.armorcanvas.alpha = 0f;
		}
		// StartCoroutine runs the coroutine up to its first yield at once, and powercount is also
		// called straight after, so the labels are filled this frame and again one second later.
		base.StartCoroutine(this.DelayedPowercount());
		this.powercount();
		this.cart();
	}

	/// <summary>
	/// Writes the five stored charge counts into the in-game labels; adding to string.Empty turns
	/// each int into text, so a stored 3 shows as "3".
	/// </summary>
	private void powercount()
	{
		this.armorText.text = string.Empty + PlayerPrefs.GetInt("armorcount");
		this.warriorText.text = string.Empty + PlayerPrefs.GetInt("warriorcount");
		this.bangText.text = string.Empty + PlayerPrefs.GetInt("bangcount");
		this.timerText.text = string.Empty + PlayerPrefs.GetInt("timercount");
		this.bombText.text = string.Empty + PlayerPrefs.GetInt("bombcount");
	}

	/// <summary>
	/// Redraws the whole shop from PlayerPrefs: counts, each power's star image and next upgrade
	/// price, and whether its buy and upgrade buttons work. Every buy, upgrade and unlock method
	/// calls it after changing keys, so its prices must match what they charge: levels 0, 1 and 2
	/// show $200, $400 and $600, the amounts taken to reach levels 1, 2 and 3.
	/// </summary>
	public void cart()
	{
		this.armorTextbuy.text = string.Empty + PlayerPrefs.GetInt("armorcount");
		this.warriorTextbuy.text = string.Empty + PlayerPrefs.GetInt("warriorcount");
		this.bangTextbuy.text = string.Empty + PlayerPrefs.GetInt("bangcount");
		this.timerTextbuy.text = string.Empty + PlayerPrefs.GetInt("timercount");
		this.bombTextbuy.text = string.Empty + PlayerPrefs.GetInt("bombcount");
		// Bomb has no lock, so only its level picks the display; at level 3 the upgrade button is
		// marked upgraded, disabled and its price hidden.
		if (PlayerPrefs.GetInt("bomblevel") == 0)
		{
			this.bombstarimage.overrideSprite = this.star;
			this.bombTextupgradeprice.text = "$200";
		}
		else if (PlayerPrefs.GetInt("bomblevel") == 1)
		{
			this.bombstarimage.overrideSprite = this.star1;
			this.bombTextupgradeprice.text = "$400";
		}
		else if (PlayerPrefs.GetInt("bomblevel") == 2)
		{
			this.bombstarimage.overrideSprite = this.star2;
			this.bombTextupgradeprice.text = "$600";
		}
		else if (PlayerPrefs.GetInt("bomblevel") == 3)
		{
			this.bombstarimage.overrideSprite = this.star3;
			this.bombupgrade.image.overrideSprite = this.upgraded;
			this.bombupgrade.interactable = false;
			this.bombupgradepricecanvas.alpha = 0f;
		}
		// While warrior is locked its buy button is disabled and its upgrade button shows the
		// unlock sprite with $400, the amount warriorupgradebutton charges to unlock.
		if (PlayerPrefs.GetInt("warriorlock") == 0)
		{
			this.warriorbuy.interactable = false;
			this.warriorstarimage.overrideSprite = this.star;
			this.warriorTextupgradeprice.text = "$400";
			this.warriorupgrade.image.overrideSprite = this.unlock;
		}
		else
		{
			// Clears the lock overlay set by Start and shows the group again, so an unlock takes
			// effect without reloading the scene.
			this.warriorbuy.interactable = true;
			this.warriorbutton.image.overrideSprite = null;
			this.warriorcanvas.alpha = 1f;
			if (PlayerPrefs.GetInt("warriorlevel") == 0)
			{
				this.warriorstarimage.overrideSprite = this.star;
				this.warriorupgrade.image.overrideSprite = this.upgrade;
				this.warriorTextupgradeprice.text = "$200";
			}
			else if (PlayerPrefs.GetInt("warriorlevel") == 1)
			{
				this.warriorstarimage.overrideSprite = this.star1;
				this.warriorupgrade.image.overrideSprite = this.upgrade;
				this.warriorTextupgradeprice.text = "$400";
			}
			else if (PlayerPrefs.GetInt("warriorlevel") == 2)
			{
				this.warriorstarimage.overrideSprite = this.star2;
				this.warriorupgrade.image.overrideSprite = this.upgrade;
				this.warriorTextupgradeprice.text = "$600";
			}
			else if (PlayerPrefs.GetInt("warriorlevel") == 3)
			{
				this.warriorstarimage.overrideSprite = this.star3;
				this.warriorupgrade.image.overrideSprite = this.upgraded;
				this.warriorupgradepricecanvas.alpha = 0f;
				this.warriorupgrade.interactable = false;
			}
		}
		// Bang has a lock but no levels: once unlocked it shows full stars with its upgrade button
		// disabled, and while locked the $600 shown matches bangupgradebutton's unlock cost.
		if (PlayerPrefs.GetInt("banglock") == 0)
		{
			this.bangbuy.interactable = false;
			this.bangstarimage.overrideSprite = this.star;
			this.bangTextupgradeprice.text = "$600";
		}
		else
		{
			this.bangstarimage.overrideSprite = this.star3;
			this.bangbuy.interactable = true;
			this.bangButton.image.overrideSprite = null;
			this.bangcanvas.alpha = 1f;
			this.bangupgrade.interactable = false;
			this.bangupgrade.image.overrideSprite = this.upgraded;
			this.bangupgradepricecanvas.alpha = 0f;
		}
		// Timer has no lock and cart never touches its buy button, so only its level is shown
		// here.
		if (PlayerPrefs.GetInt("timerlevel") == 0)
		{
			this.timerstarimage.overrideSprite = this.star;
			this.timerupgrade.image.overrideSprite = this.upgrade;
			this.timerTextupgradeprice.text = "$200";
		}
		else if (PlayerPrefs.GetInt("timerlevel") == 1)
		{
			this.timerstarimage.overrideSprite = this.star1;
			this.timerupgrade.image.overrideSprite = this.upgrade;
			this.timerTextupgradeprice.text = "$400";
		}
		else if (PlayerPrefs.GetInt("timerlevel") == 2)
		{
			this.timerstarimage.overrideSprite = this.star2;
			this.timerupgrade.image.overrideSprite = this.upgrade;
			this.timerTextupgradeprice.text = "$600";
		}
		else if (PlayerPrefs.GetInt("timerlevel") == 3)
		{
			this.timerstarimage.overrideSprite = this.star3;
			this.timerupgradepricecanvas.alpha = 0f;
			this.timerupgrade.interactable = false;
			this.timerupgrade.image.overrideSprite = this.upgraded;
		}
		// While locked, $800 is shown, matching the unlock cost in armorupgradebutton.
		if (PlayerPrefs.GetInt("armorlock") == 0)
		{
			this.armorTextupgradeprice.text = "$800";
			this.armorbuy.interactable = false;
			this.armorstarimage.overrideSprite = this.star;
			this.armorupgrade.image.overrideSprite = this.unlock;
		}
		else
		{
			this.armorbuy.interactable = true;
			this.armorbutton.image.overrideSprite = null;
			this.armorcanvas.alpha = 1f;
			if (PlayerPrefs.GetInt("armorlevel") == 0)
			{
				this.armorstarimage.overrideSprite = this.star;
				this.armorupgrade.image.overrideSprite = this.upgrade;
				this.armorTextupgradeprice.text = "$200";
			}
			else if (PlayerPrefs.GetInt("armorlevel") == 1)
			{
				this.armorstarimage.overrideSprite = this.star1;
				this.armorupgrade.image.overrideSprite = this.upgrade;
				this.armorTextupgradeprice.text = "$400";
			}
			else if (PlayerPrefs.GetInt("armorlevel") == 2)
			{
				this.armorstarimage.overrideSprite = this.star2;
				this.armorupgrade.image.overrideSprite = this.upgrade;
				this.armorTextupgradeprice.text = "$600";
			}
			else if (PlayerPrefs.GetInt("armorlevel") == 3)
			{
				this.armorupgradepricecanvas.alpha = 0f;
				this.armorstarimage.overrideSprite = this.star3;
				this.armorupgrade.interactable = false;
				this.armorupgrade.image.overrideSprite = this.upgraded;
			}
		}
	}

	/// <summary>
	/// Advances the three timed effects with scaled frame time, so they stop advancing while
	/// Time.timeScale is 0, then replays the two tutorial hints while their conditions hold.
	/// </summary>
	private void Update()
	{
		if (this.pd1)
		{
			this.pd1Time += 1f * Time.deltaTime;
			// The truncated elapsed time is tested for equality, so with powerdef1 = 7 the effect
			// ends on the first frame where pd1Time reaches 7. An unset key reads as 0 and, with a
			// normal frame time under one second, ends it on the first frame.
			if ((int)this.pd1Time == PlayerPrefs.GetInt("powerdef1"))
			{
				// Restores the value powerDefence1 lowered to 0.008.
				this.cam.dir = 0.02f;
				this.pd1 = false;
				this.pd1Time = 0f;
			}
		}
		if (this.pd2)
		{
			this.pd2Time += 1f * Time.deltaTime;
			// Same truncated test against powerdef2, which the armor upgrades set to 7, 10 or 15.
			if ((int)this.pd2Time == PlayerPrefs.GetInt("powerdef2"))
			{
				this.pd2 = false;
				this.pd2Time = 0f;
				this.pd2button.interactable = true;
			}
		}
		if (this.pa2)
		{
			this.pa2Time += 1f * Time.deltaTime;
			// A fixed 0.3-second flash that reads no stored key.
			if (this.pa2Time > 0.3f)
			{
				this.pa2 = false;
				this.pa2Time = 0f;
				this.directional.intensity = 1.3f;
			}
		}
		// x is truncated to int, so 6.9 gives 6 and does not count; the hint needs x of at least 7
		// and keeps replaying until bombAttack sets btut.
		if ((int)this.cuba.transform.position.x > 6 && PlayerPrefs.GetInt("btut") == 0)
		{
			this.bombtutAnim.Play("shoptut");
		}
		// Shown while the player could afford the 400-coin warrior unlock, until
		// warriorupgradebutton sets wutut.
		if (PlayerPrefs.GetInt("coins") >= 400 && PlayerPrefs.GetInt("wutut") == 0)
		{
			this.warriorupgradetutAnim.Play("shoptut");
		}
	}

	/// <summary>
	/// Spends one timer charge by lowering cam.dir to 0.008 and starting the pd1 countdown; with no
	/// charges it shows the buy panel, which infotimebuy sends away after three seconds.
	/// </summary>
	public void powerDefence1()
	{
		if (PlayerPrefs.GetInt("timercount") == 0)
		{
			this.infobuyAnim.Play("infocome");
			base.StartCoroutine(this.infotimebuy());
		}
		else
		{
			this.camAudio.PlayOneShot(this.timeraudio);
			PlayerPrefs.SetInt("timercount", PlayerPrefs.GetInt("timercount") - 1);
			this.cam.dir = 0.008f;
			this.pd1 = true;
			// Resetting the clock means a second use while active gives a fresh powerdef1 seconds
			// from now.
			this.pd1Time = 0f;
		}
		// Runs on both paths so the in-game label always matches the stored count.
		this.powercount();
	}

	/// <summary>
	/// Checks the lock first, then the count: locked armor shows the info panel and an empty count
	/// the buy panel. Otherwise it spends a charge, spawns one armor at cuba and disables pd2button
	/// until Update ends the wait.
	/// </summary>
	public void powerDefence2()
	{
		if (PlayerPrefs.GetInt("armorlock") == 0)
		{
			this.infoAnim.Play("infocome");
			base.StartCoroutine(this.infotime());
		}
		else if (PlayerPrefs.GetInt("armorcount") == 0)
		{
			this.infobuyAnim.Play("infocome");
			base.StartCoroutine(this.infotimebuy());
		}
		else
		{
			this.camAudio.PlayOneShot(this.armoraudio);
			PlayerPrefs.SetInt("armorcount", PlayerPrefs.GetInt("armorcount") - 1);
			UnityEngine.Object.Instantiate(this.armor, this.cuba.transform.position, Quaternion.identity);
			this.pd2button.interactable = false;
			// pd2Time is not reset here; Start and Update leave it at 0 between uses.
			this.pd2 = true;
		}
		this.powercount();
	}

	/// <summary>
	/// Same lock-then-count checks as powerDefence2. The stored warriorlevel picks a formation
	/// around cuba: 5 warriors at level 0, 8 at level 1, 11 at level 2 and 17 at level 3. Each
	/// branch takes the charge itself, so a level outside 0 to 3 plays the sound but spawns and
	/// spends nothing.
	/// </summary>
	public void powerAttack1()
	{
		if (PlayerPrefs.GetInt("warriorlock") == 0)
		{
			this.infoAnim.Play("infocome");
			base.StartCoroutine(this.infotime());
		}
		else if (PlayerPrefs.GetInt("warriorcount") == 0)
		{
			this.infobuyAnim.Play("infocome");
			base.StartCoroutine(this.infotimebuy());
		}
		else
		{
			this.camAudio.PlayOneShot(this.warrioraudio);
			if (PlayerPrefs.GetInt("warriorlevel") == 0)
			{
				PlayerPrefs.SetInt("warriorcount", PlayerPrefs.GetInt("warriorcount") - 1);
				// Offsets move x and y together by the same amount, like +2 and +2 here, while z
				// offsets spread warriors along z.
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 2f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 1f, this.cuba.transform.position.z - 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 1f, this.cuba.transform.position.z + 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 2f), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("warriorlevel") == 1)
			{
				PlayerPrefs.SetInt("warriorcount", PlayerPrefs.GetInt("warriorcount") - 1);
				// Eight warriors: two on the x/y diagonal at +1 and +2, four along z at plus or
				// minus 1 and 2, and two at -1 on x and y with z at plus or minus 2.
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 1f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 2f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z - 2f), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("warriorlevel") == 2)
			{
				PlayerPrefs.SetInt("warriorcount", PlayerPrefs.GetInt("warriorcount") - 1);
				// Eleven warriors: the diagonal reaches +3, the z row reaches plus or minus 3, and
				// the same two sit at -1.
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 1f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 2f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 3f, this.cuba.transform.position.y + 3f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 3f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 3f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z - 2f), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("warriorlevel") == 3)
			{
				PlayerPrefs.SetInt("warriorcount", PlayerPrefs.GetInt("warriorcount") - 1);
				// Seventeen warriors: adds +1 diagonal copies at z plus or minus 1, -1 copies at z
				// plus or minus 3, and -2 copies at z plus or minus 2.
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 1f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 1f, this.cuba.transform.position.z + 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 1f, this.cuba.transform.position.z - 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 2f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x + 3f, this.cuba.transform.position.y + 3f, this.cuba.transform.position.z), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z - 3f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 1f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x, this.cuba.transform.position.y, this.cuba.transform.position.z + 3f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z - 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z + 3f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 1f, this.cuba.transform.position.y - 1f, this.cuba.transform.position.z - 3f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 2f, this.cuba.transform.position.y - 2f, this.cuba.transform.position.z + 2f), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.Warrior, new Vector3(this.cuba.transform.position.x - 2f, this.cuba.transform.position.y - 2f, this.cuba.transform.position.z - 2f), Quaternion.identity);
			}
		}
		this.powercount();
	}

	/// <summary>
	/// Same lock-then-count checks. Spends a charge, spawns BigBang and its flash at cuba, shakes
	/// the camera and sets the light to 8; through pa2, Update drops it to 1.3 after 0.3 seconds.
	/// pa2Time is not reset, so a second bang during the flash keeps the first one's clock.
	/// </summary>
	public void cubaBang()
	{
		if (PlayerPrefs.GetInt("banglock") == 0)
		{
			this.infoAnim.Play("infocome");
			base.StartCoroutine(this.infotime());
		}
		else if (PlayerPrefs.GetInt("bangcount") == 0)
		{
			this.infobuyAnim.Play("infocome");
			base.StartCoroutine(this.infotimebuy());
		}
		else
		{
			this.camAudio.PlayOneShot(this.bangaudio);
			PlayerPrefs.SetInt("bangcount", PlayerPrefs.GetInt("bangcount") - 1);
			UnityEngine.Object.Instantiate(this.BigBang, this.cuba.transform.position, Quaternion.identity);
			UnityEngine.Object.Instantiate(this.CubaBangflash, this.cuba.transform.position, Quaternion.identity);
			this.camanim.Play("camerashake");
			this.directional.intensity = 8f;
			this.pa2 = true;
		}
		this.powercount();
	}

	/// <summary>
	/// Clears the bomb tutorial on the first press whether or not a bomb is held. Bomb has no lock.
	/// The stored bomblevel gives 3, 4, 5 or 7 bombs, each offset from cuba with y one higher than
	/// x; a level outside 0 to 3 plays the sound but spawns and spends nothing.
	/// </summary>
	public void bombAttack()
	{
		if (PlayerPrefs.GetInt("btut") == 0)
		{
			PlayerPrefs.SetInt("btut", 1);
			this.bombtutAnim.SetBool("stop", true);
		}
		if (PlayerPrefs.GetInt("bombcount") == 0)
		{
			this.infobuyAnim.Play("infocome");
			base.StartCoroutine(this.infotimebuy());
		}
		else
		{
			this.camAudio.PlayOneShot(this.bombaudio);
			if (PlayerPrefs.GetInt("bomblevel") == 0)
			{
				PlayerPrefs.SetInt("bombcount", PlayerPrefs.GetInt("bombcount") - 1);
				// The int overload of Random.Range leaves out its maximum, so each bomb gets its
				// own z from -9 to 8, apart from cuba's z.
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 3f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 3f, this.cuba.transform.position.y + 4f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 4f, this.cuba.transform.position.y + 5f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("bomblevel") == 1)
			{
				PlayerPrefs.SetInt("bombcount", PlayerPrefs.GetInt("bombcount") - 1);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 3f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 3f, this.cuba.transform.position.y + 4f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 4f, this.cuba.transform.position.y + 5f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 5f, this.cuba.transform.position.y + 6f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("bomblevel") == 2)
			{
				PlayerPrefs.SetInt("bombcount", PlayerPrefs.GetInt("bombcount") - 1);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 3f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 3f, this.cuba.transform.position.y + 4f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 4f, this.cuba.transform.position.y + 5f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 5f, this.cuba.transform.position.y + 6f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 6f, this.cuba.transform.position.y + 7f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
			}
			else if (PlayerPrefs.GetInt("bomblevel") == 3)
			{
				PlayerPrefs.SetInt("bombcount", PlayerPrefs.GetInt("bombcount") - 1);
				// Level 3 adds offsets +1/+2 and +7/+8 to the five used at level 2, for seven
				// bombs.
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 1f, this.cuba.transform.position.y + 2f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 7f, this.cuba.transform.position.y + 8f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 2f, this.cuba.transform.position.y + 3f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 3f, this.cuba.transform.position.y + 4f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 4f, this.cuba.transform.position.y + 5f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 5f, this.cuba.transform.position.y + 6f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
				UnityEngine.Object.Instantiate(this.bomb, new Vector3(this.cuba.transform.position.x + 6f, this.cuba.transform.position.y + 7f, UnityEngine.Random.Range(-9, 9)), Quaternion.identity);
			}
		}
		this.powercount();
	}

	/// <summary>
	/// Waits three seconds of real time, which keeps counting when Time.timeScale is 0, yielding
	/// once per frame, then plays infogo on infoAnim. Each call starts its own coroutine, so quick
	/// repeated presses each play infogo three seconds after their own press.
	/// </summary>
	private IEnumerator infotime()
	{
		float showTime = Time.realtimeSinceStartup + 3f;
		while (Time.realtimeSinceStartup < showTime)
		{
			yield return 0;
		}
		this.infoAnim.Play("infogo");
	}

	/// <summary>
	/// Same three-second real-time wait, ending with infogo on the buy panel's Animator.
	/// </summary>
	private IEnumerator infotimebuy()
	{
		float showTime = Time.realtimeSinceStartup + 3f;
		while (Time.realtimeSinceStartup < showTime)
		{
			yield return 0;
		}
		this.infobuyAnim.Play("infogo");
	}

	/// <summary>
	/// Prices per charge: bomb 100, warrior 200, bang 300, timer 75, armor 400. Each buy method
	/// checks the balance, adds one charge, takes the coins and redraws the shop with cart; with
	/// too few coins it plays the low-balance animation and changes nothing.
	/// </summary>
	public void bombbuybutton()
	{
		if (PlayerPrefs.GetInt("coins") >= 100)
		{
			PlayerPrefs.SetInt("bombcount", PlayerPrefs.GetInt("bombcount") + 1);
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 100);
			// cart refreshes only the shop labels; the in-game counters written by powercount
			// catch up on the next power use.
			this.cart();
			this.camAudio.PlayOneShot(this.buyaudio);
		}
		else
		{
			this.lowbalanceanim.Play("earncoinscomengo");
		}
	}

	/// <summary>
	/// Does not read warriorlock itself; cart keeps warriorbuy disabled while warrior is locked.
	/// </summary>
	public void warriorbuybutton()
	{
		if (PlayerPrefs.GetInt("coins") >= 200)
		{
			PlayerPrefs.SetInt("warriorcount", PlayerPrefs.GetInt("warriorcount") + 1);
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 200);
			this.cart();
			this.camAudio.PlayOneShot(this.buyaudio);
		}
		else
		{
			this.lowbalanceanim.Play("earncoinscomengo");
		}
	}

	/// <summary>
	/// Like warrior, relies on cart disabling bangbuy while bang is locked.
	/// </summary>
	public void bangbuybutton()
	{
		if (PlayerPrefs.GetInt("coins") >= 300)
		{
			PlayerPrefs.SetInt("bangcount", PlayerPrefs.GetInt("bangcount") + 1);
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 300);
			this.bangTextbuy.text = string.Empty + PlayerPrefs.GetInt("bangcount");
			this.cart();
			this.camAudio.PlayOneShot(this.buyaudio);
		}
		else
		{
			this.lowbalanceanim.Play("earncoinscomengo");
		}
	}

	/// <summary>
	/// Cheapest item at 75 coins; timer has no lock, so cart never disables this purchase.
	/// </summary>
	public void timerbuybutton()
	{
		if (PlayerPrefs.GetInt("coins") >= 75)
		{
			PlayerPrefs.SetInt("timercount", PlayerPrefs.GetInt("timercount") + 1);
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 75);
			this.cart();
			this.camAudio.PlayOneShot(this.buyaudio);
		}
		else
		{
			this.lowbalanceanim.Play("earncoinscomengo");
		}
	}

	/// <summary>
	/// Relies on cart disabling armorbuy while armor is locked.
	/// </summary>
	public void armorbuybutton()
	{
		if (PlayerPrefs.GetInt("coins") >= 400)
		{
			PlayerPrefs.SetInt("armorcount", PlayerPrefs.GetInt("armorcount") + 1);
			PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 400);
			this.cart();
			this.camAudio.PlayOneShot(this.buyaudio);
		}
		else
		{
			this.lowbalanceanim.Play("earncoinscomengo");
		}
	}

	/// <summary>
	/// Raises bomblevel one step for 200, 400 or 600 coins, the prices cart shows; at level 3 no
	/// branch matches and the press does nothing. Coins are taken before the level is saved, then
	/// cart shows the next price or the maxed state.
	/// </summary>
	public void bombupgradebutton()
	{
		if (PlayerPrefs.GetInt("bomblevel") == 0)
		{
			if (PlayerPrefs.GetInt("coins") >= 200)
			{
				this.camAudio.PlayOneShot(this.upgradeaudio);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 200);
				PlayerPrefs.SetInt("bomblevel", 1);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("bomblevel") == 1)
		{
			if (PlayerPrefs.GetInt("coins") >= 400)
			{
				this.camAudio.PlayOneShot(this.upgradeaudio);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 400);
				PlayerPrefs.SetInt("bomblevel", 2);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("bomblevel") == 2)
		{
			if (PlayerPrefs.GetInt("coins") >= 600)
			{
				this.camAudio.PlayOneShot(this.upgradeaudio);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600);
				PlayerPrefs.SetInt("bomblevel", 3);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
	}

	/// <summary>
	/// Works as both unlock and upgrade: while locked it charges 400 coins, sets warriorlock to 1
	/// and grants one free charge; after that it raises warriorlevel for 200, 400 or 600, and each
	/// level enlarges the formation powerAttack1 spawns. The tutorial flag is cleared on any press,
	/// even one the player cannot afford.
	/// </summary>
	public void warriorupgradebutton()
	{
		if (PlayerPrefs.GetInt("wutut") == 0)
		{
			PlayerPrefs.SetInt("wutut", 1);
			this.warriorupgradetutAnim.SetBool("stop", true);
		}
		if (PlayerPrefs.GetInt("warriorlock") == 0)
		{
			if (PlayerPrefs.GetInt("coins") >= 400)
			{
				this.camAudio.PlayOneShot(this.upgradeaudio);
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 400);
				PlayerPrefs.SetInt("warriorlock", 1);
				PlayerPrefs.SetInt("warriorcount", PlayerPrefs.GetInt("warriorcount") + 1);
				this.cart();
				this.unlockAnim.Play("earncoinscomengo");
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("warriorlevel") == 0)
		{
			if (PlayerPrefs.GetInt("coins") >= 200)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 200);
				PlayerPrefs.SetInt("warriorlevel", 1);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("warriorlevel") == 1)
		{
			if (PlayerPrefs.GetInt("coins") >= 400)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 400);
				PlayerPrefs.SetInt("warriorlevel", 2);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("warriorlevel") == 2)
		{
			if (PlayerPrefs.GetInt("coins") >= 600)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600);
				PlayerPrefs.SetInt("warriorlevel", 3);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
	}

	/// <summary>
	/// Unlocking costs 800 and grants one charge. Each later level also rewrites powerdef2, the
	/// seconds Update waits before re-enabling the armor button: 7, 10 and 15 for levels 1, 2 and
	/// 3.
	/// </summary>
	public void armorupgradebutton()
	{
		if (PlayerPrefs.GetInt("armorlock") == 0)
		{
			if (PlayerPrefs.GetInt("coins") >= 800)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 800);
				PlayerPrefs.SetInt("armorcount", PlayerPrefs.GetInt("armorcount") + 1);
				PlayerPrefs.SetInt("armorlock", 1);
				this.cart();
				this.camAudio.PlayOneShot(this.upgradeaudio);
				this.unlockAnim.Play("earncoinscomengo");
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("armorlevel") == 0)
		{
			if (PlayerPrefs.GetInt("coins") >= 200)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 200);
				PlayerPrefs.SetInt("armorlevel", 1);
				PlayerPrefs.SetInt("powerdef2", 7);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("armorlevel") == 1)
		{
			if (PlayerPrefs.GetInt("coins") >= 400)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 400);
				PlayerPrefs.SetInt("armorlevel", 2);
				PlayerPrefs.SetInt("powerdef2", 10);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("armorlevel") == 2)
		{
			if (PlayerPrefs.GetInt("coins") >= 600)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600);
				PlayerPrefs.SetInt("armorlevel", 3);
				PlayerPrefs.SetInt("powerdef2", 15);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
	}

	/// <summary>
	/// Has no unlock step. Each level rewrites powerdef1, the seconds Update keeps cam.dir at
	/// 0.008: 7, 10 and 15 for levels 1, 2 and 3.
	/// </summary>
	public void timerupgradebutton()
	{
		if (PlayerPrefs.GetInt("timerlevel") == 0)
		{
			if (PlayerPrefs.GetInt("coins") >= 200)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 200);
				PlayerPrefs.SetInt("timerlevel", 1);
				PlayerPrefs.SetInt("powerdef1", 7);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("timerlevel") == 1)
		{
			if (PlayerPrefs.GetInt("coins") >= 400)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 400);
				PlayerPrefs.SetInt("timerlevel", 2);
				PlayerPrefs.SetInt("powerdef1", 10);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
		else if (PlayerPrefs.GetInt("timerlevel") == 2)
		{
			if (PlayerPrefs.GetInt("coins") >= 600)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600);
				PlayerPrefs.SetInt("timerlevel", 3);
				PlayerPrefs.SetInt("powerdef1", 15);
				this.cart();
				this.upgradedAnim.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
	}

	/// <summary>
	/// Only an unlock exists: 600 coins sets banglock, grants one charge and plays luckyplayer
	/// instead of unlockAnim. Once unlocked the press does nothing, and cart disables the button.
	/// </summary>
	public void bangupgradebutton()
	{
		if (PlayerPrefs.GetInt("banglock") == 0)
		{
			if (PlayerPrefs.GetInt("coins") >= 600)
			{
				PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 600);
				PlayerPrefs.SetInt("bangcount", PlayerPrefs.GetInt("bangcount") + 1);
				PlayerPrefs.SetInt("banglock", 1);
				this.cart();
				this.luckyplayer.Play("earncoinscomengo");
				this.camAudio.PlayOneShot(this.upgradeaudio);
			}
			else
			{
				this.lowbalanceanim.Play("earncoinscomengo");
			}
		}
	}

	/// <summary>
	/// Waits one real-time second, then refreshes the in-game counters again, so any count saved
	/// during that second is shown.
	/// </summary>
	private IEnumerator DelayedPowercount()
	{
		float showTime = Time.realtimeSinceStartup + 1f;
		while (Time.realtimeSinceStartup < showTime)
		{
			yield return 0;
		}
		this.powercount();
	}
}
