/*
 * Starts the ad bridge from a scene object: on Start it registers log handlers, then sends five ad
 * unit IDs to the plugin joined into one comma-separated string.
 */
using UnityEngine;
namespace admofisdk.hwagame.com;

public class AdmofiUIManager : MonoBehaviour
{    
	string CJ_start="YOUR_AD_UNIT_ID_1";
	string CJ_pause="YOUR_AD_UNIT_ID_2";
	string CJ_result1="YOUR_AD_UNIT_ID_3";
	string CJ_result2="YOUR_AD_UNIT_ID_4";
	string CJ_result3="YOUR_AD_UNIT_ID_5";

	// Use this for initialization
	void Start ()
	{
		new AdmofiAndroidManager ();
		new AdmofiAndroid ();
		AdmofiAndroid.assignListeners ();
		AdmofiAndroid.assignAppIDs (CJ_start+","+CJ_pause+","+CJ_result1+","+CJ_result2+","+CJ_result3);
	}
}
