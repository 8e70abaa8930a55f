/*
 * Wraps an Android interstitial ad bridge for five fixed placement keys. AdRequest asks the bridge
 * to load all five, and each AdShow method shows the interstitial for one key, so callers such as
 * the pause menu request first and show later.
 */
using UnityEngine;
using admofisdk.hwagame.com;

public class Advertisement : MonoBehaviour {

	private string CJ_start = "AD_PLACEMENT_START";
	private string CJ_pause = "AD_PLACEMENT_PAUSE";
	private string CJ_result1 = "AD_PLACEMENT_RESULT1";
	private string CJ_result2 = "AD_PLACEMENT_RESULT2";
	private string CJ_result3 = "AD_PLACEMENT_RESULT3";

	// Use this for initialization
	void Start () {

	}
	
	/// <summary>
	/// Each key here matches the one passed by the show method of the same name.
	/// </summary>
	public void AdRequest () {
		AdmofiAndroid.requestInterstitalAd(CJ_start);
		AdmofiAndroid.requestInterstitalAd(CJ_pause);
		AdmofiAndroid.requestInterstitalAd(CJ_result1);
		AdmofiAndroid.requestInterstitalAd(CJ_result2);
		AdmofiAndroid.requestInterstitalAd(CJ_result3);
	}

	public void AdShowstart()
	{
		AdmofiAndroid.showInterstitalAd(CJ_start);
	}

	public void AdShowpause()
	{
		AdmofiAndroid.showInterstitalAd(CJ_pause);
	}

	public void AdShowresult1()
	{
		AdmofiAndroid.showInterstitalAd(CJ_result1);
	}

	public void AdShowresult2()
	{
		AdmofiAndroid.showInterstitalAd(CJ_result2);
	}

	public void AdShowresult3()
	{
		AdmofiAndroid.showInterstitalAd(CJ_result3);
	}
}
