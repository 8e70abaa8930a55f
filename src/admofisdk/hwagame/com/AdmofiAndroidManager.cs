/*
 * Receives ad callbacks as named methods on a persistent Unity object and rebroadcasts each one to
 * C# subscribers through a static event. Each of the eight callbacks takes one string and logs it.
 * It then invokes its static delegate if a handler is attached, or logs that the event is empty if
 * none is. Because the delegates are static, subscriptions are shared by all instances and outlive
 * the object itself.
 */
using UnityEngine;
namespace admofisdk.hwagame.com;

public class AdmofiAndroidManager : MonoBehaviour
{
	static AdmofiAndroidManager(){
		Debug.Log ("AdmofiAndroidManager: Constructor Called");
	}

	void Awake() {
		// Renames the object to the full type name, namespace included, so anything that addresses
		// it by name finds it under that fixed name. DontDestroyOnLoad then keeps it alive across
		// scene loads.
		gameObject.name = this.GetType().ToString();
		DontDestroyOnLoad(this);
	}

	#region UNITY Events Handled

	public void onAdmAdLoaded(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmAdLoaded Fired");
		// A null delegate means no handler is attached. Handlers run synchronously in the order
		// they were added, and an exception in one skips the rest. The other seven callbacks
		// follow this same pattern.
		if (adLoadedHandlers != null) 
		{
			adLoadedHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnLoad is empty");
		}
	}

	public void onAdmAdReady(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmAdReadyEvent Fired");
		if (adReadyHandlers != null) 
		{
			adReadyHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnReady is empty");
		}        
	}

	public void onAdmErrorNoNetwork(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmErrorNoNetworkEvent Fired");
		if (errorNoNetworkHandlers != null) 
		{
			errorNoNetworkHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnNoNetwork is empty");
		}
	}

	public void onAdmException(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmException Fired");
		if (exceptionHandlers != null) 
		{
			exceptionHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnException is empty");
		}
	}

	public void onAdmIllegalHttpStatusCode(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmIllegalHttpStatusCodeEvent Fired");
		if (illegalHttpStatusCodeHandlers != null) 
		{
			illegalHttpStatusCodeHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnIllHttp is empty");
		}
	}

	public void onAdmAdClicked(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmAdClickedEvent Fired");
		if (adClickedHandlers != null) 
		{
			adClickedHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnClick is empty");
		}
	}

	public void onAdmCompleted(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmCompletedEvent Fired");
		if (completedHandlers != null) 
		{
			completedHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnCompl is empty");
		}
	}

	public void onAdmNoAd(string appId)
	{
		Debug.Log("AdmofiAndroidManager: onAdmNoAdEvent Fired");
		if (noAdHandlers != null) 
		{
			noAdHandlers(appId);
		}
		else
		{
			Debug.Log("AdmofiAndroid Unity: Event updateOnNoAd is empty");
		}
	}
	#endregion

	#region Event Handler and Delegates

	/// <summary>
	/// Each event is made of three parts: a public delegate type, a private static field holding
	/// the combined handlers, and an event whose add and remove accessors edit that field. The
	/// field is null until the first add and returns to null once every handler is removed.
	/// </summary>
	public delegate void onAdmAdLoadedEvent(string appID);
	/// <summary>
	/// The callback methods read this field directly, while outside code can only add to it or
	/// remove from it through the event.
	/// </summary>
	private static onAdmAdLoadedEvent adLoadedHandlers;
	public static event onAdmAdLoadedEvent updateOnLoad
	{
		add
		{
			adLoadedHandlers += value;
		}
		remove
		{
			// Removing a handler that was never added leaves the field unchanged.
			adLoadedHandlers -= value;
		}
	}

	public delegate void onAdmAdReadyEvent(string appID);
	private static onAdmAdReadyEvent adReadyHandlers;
	public static event onAdmAdReadyEvent updateOnReady
	{
		add
		{
			adReadyHandlers += value;
		}
		remove
		{
			adReadyHandlers -= value;
		}
	}

	public delegate void onAdmErrorNoNetworkEvent(string appID);
	private static onAdmErrorNoNetworkEvent errorNoNetworkHandlers;
	public static event onAdmErrorNoNetworkEvent updateOnNoNetwork
	{
		add
		{
			errorNoNetworkHandlers += value;
		}
		remove
		{
			errorNoNetworkHandlers -= value;
		}
	}

	public delegate void onAdmExceptionEvent(string appID);
	private static onAdmExceptionEvent exceptionHandlers;
	public static event onAdmExceptionEvent updateOnException
	{
		add
		{
			exceptionHandlers += value;
		}
		remove
		{
			exceptionHandlers -= value;
		}
	}

	public delegate void onAdmIllegalHttpStatusCodeEvent(string appID);
	private static onAdmIllegalHttpStatusCodeEvent illegalHttpStatusCodeHandlers;
	public static event onAdmIllegalHttpStatusCodeEvent updateOnIllHttp
	{
		add
		{
			illegalHttpStatusCodeHandlers += value;
		}
		remove
		{
			illegalHttpStatusCodeHandlers -= value;
		}
	}

	public delegate void onAdmAdClickedEvent(string appID);
	private static onAdmAdClickedEvent adClickedHandlers;
	public static event onAdmAdClickedEvent updateOnClick
	{
		add
		{
			adClickedHandlers += value;
		}
		remove
		{
			adClickedHandlers -= value;
		}
	}

	public delegate void onAdmCompletedEvent(string appID);
	private static onAdmCompletedEvent  completedHandlers;
	public static event onAdmCompletedEvent updateOnCompl
	{
		add
		{
			completedHandlers += value;
		}
		remove
		{
			completedHandlers -= value;
		}
	}

	public delegate void onAdmNoAdEvent(string appID);
	private static onAdmNoAdEvent  noAdHandlers;
	public static event onAdmNoAdEvent updateOnNoAd
	{
		add
		{
			noAdHandlers += value;
		}
		remove
		{
			noAdHandlers -= value;
		}
	}

	#endregion


}
