/*
 * Wraps a Java singleton from the Android ad plugin and hooks logging handlers into the manager's
 * events. The static constructor fetches the plugin instance once, and only on Android. Every
 * wrapper then forwards its arguments to a named Java method under the same platform check, so on
 * other platforms the calls do nothing. assignListeners has to run before callbacks arrive,
 * because a callback fired before then finds no handler.
 */
using UnityEngine;
namespace admofisdk.hwagame.com;

public class AdmofiAndroid
{
	/// <summary>
	/// Holds the object returned by the plugin class's static instance method. It stays null off
	/// Android, which is why each call into it repeats the platform check.
	/// </summary>
	private static AndroidJavaObject _plugin;

	/// <summary>
	/// Runs once, before any static member is first used. The using block disposes only the class
	/// handle; the returned instance is kept in _plugin.
	/// </summary>
	static AdmofiAndroid(){
		if (Application.platform == RuntimePlatform.Android) { 
			Debug.Log("AdmofiAndroid: Constructor Called");
			using (var pluginClass = new AndroidJavaClass ("com.admofi.sdk.lib.and.unity.AdmofiUnityPlugin")) {
				_plugin = pluginClass.CallStatic<AndroidJavaObject> ("instance");
			}
		}
	}

	/// <summary>
	/// Attaches the eight log handlers below to the manager's static events. It needs no platform
	/// check because only C# delegates change. Calling it twice adds each handler twice, so every
	/// callback would then log twice.
	/// </summary>
	public static void assignListeners()
	{
		Debug.Log("AdmofiAndroid: assignListeners Called");
		AdmofiAndroidManager.updateOnLoad+= new AdmofiAndroidManager.onAdmAdLoadedEvent(onAdmAdLoadedEvent);
		AdmofiAndroidManager.updateOnReady+= new AdmofiAndroidManager.onAdmAdReadyEvent(onAdmAdReadyEvent);
		AdmofiAndroidManager.updateOnCompl+= new AdmofiAndroidManager.onAdmCompletedEvent(onAdmCompletedEvent);
		AdmofiAndroidManager.updateOnClick+= new AdmofiAndroidManager.onAdmAdClickedEvent(onAdmAdClickedEvent);
		AdmofiAndroidManager.updateOnNoAd+= new AdmofiAndroidManager.onAdmNoAdEvent(onAdmNoAdEvent);
		AdmofiAndroidManager.updateOnNoNetwork+= new AdmofiAndroidManager.onAdmErrorNoNetworkEvent(onAdmErrorNoNetworkEvent);
		AdmofiAndroidManager.updateOnException+= new AdmofiAndroidManager.onAdmExceptionEvent(onAdmExceptionEvent);
		AdmofiAndroidManager.updateOnIllHttp+= new AdmofiAndroidManager.onAdmIllegalHttpStatusCodeEvent(onAdmIllegalHttpStatusCodeEvent);
	}
		
	/// <summary>
	/// mAppIDs is passed through unchanged, for example the comma-joined list built by the UI
	/// manager, and mInit receives null as its first argument.
	/// </summary>
	public static void assignAppIDs(string mAppIDs){
		if (Application.platform == RuntimePlatform.Android) {     
			Debug.Log ("AdmofiAndroid: assignAppIDs Called");
			_plugin.Call("mInit", null, mAppIDs);            
		}
	}

	public static void setpartnerid(string adPartnerID){
		if (Application.platform == RuntimePlatform.Android) {     
			Debug.Log ("AdmofiAndroid: setpartnerid called");
			_plugin.Call("setPartnerID", adPartnerID);            
		}
	}

	public static void createBanner (string adUnitId, AdmofiAdPlacement position)
	{
		if (Application.platform == RuntimePlatform.Android) {     
			Debug.Log ("AdmofiAndroid: createBanner called");
			// The placement enum is sent as its integer value, because the Java call takes a plain
			// int.
			_plugin.Call("showBannerAd", adUnitId, (int)position);            
		}
	}

	public static void hideBanner (string adUnitId,bool shouldHide)
	{
		if (Application.platform == RuntimePlatform.Android) {     
			Debug.Log ("AdmofiAndroid: hideBanner Called");
			_plugin.Call("hideBannerAd", adUnitId, shouldHide);            
		}               
	}

	public static void destroyBanner (string adUnitId)
	{
		if (Application.platform == RuntimePlatform.Android) {     
			Debug.Log ("AdmofiAndroid: destroyBanner Called");
			_plugin.Call("destroyBannerAd", adUnitId);            
		}
	}

	public static void requestInterstitalAd (string adUnitId)
	{
		if (Application.platform == RuntimePlatform.Android) {     
			Debug.Log ("AdmofiAndroid: requestInterstitalAd Called");
			_plugin.Call("requestInterstitalAd", adUnitId);            
		}               
	}

	public static void showInterstitalAd (string adUnitId){
        if (Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("Inside AdmofiAndroid Show Interstitial");
            _plugin.Call("showInterstitalAd", adUnitId);
        }
	}
    

	#region Handles AdmofiAndroidManager Events

	/// <summary>
	/// Each handler only logs, and the id is appended directly after "appID" with no space between
	/// them.
	/// </summary>
	public static void onAdmAdLoadedEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmAdLoadedEvent fired with appID"+appID);
	}

	public static void onAdmAdReadyEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmAdReadyEvent fired with appID"+appID);
	}

	public static void onAdmErrorNoNetworkEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmErrorNoNetworkEvent fired with appID"+appID);    
	}

	public static void onAdmIllegalHttpStatusCodeEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmIllegalHttpStatusCodeEvent fired with appID"+appID);    
	}

	public static void onAdmAdClickedEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmAdClickedEvent fired with appID"+appID);
	}

	public static void onAdmCompletedEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmCompletedEvent fired with appID"+appID);
	}

	public static void onAdmNoAdEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmNoAdEvent fired with appID"+appID);
	}

	public static void onAdmExceptionEvent(string appID)
	{
		Debug.Log ("AdmofiAndroid: onAdmExceptionEvent fired with appID"+appID);
	}
	#endregion
}
