// Stand-in for Admofi's Android plugin (an ad service), reached through the Android bridge. Every
// call prints what it was asked; answers go back as Unity's UnitySendMessage does, to the object
// that AdmofiAndroidManager names after itself.
using System.Collections.Generic;
using UnityEngine;
using admofisdk.hwagame.com;

namespace com.admofi.sdk.lib.and.unity
{
    public class AdmofiUnityPlugin
    {
        static readonly AdmofiUnityPlugin plugin = new AdmofiUnityPlugin();
        readonly HashSet<string> loaded = new HashSet<string>();

        public static AdmofiUnityPlugin instance() { return plugin; }

        static void Answer(string method, string adUnitId)
        {
            GameObject.Find(typeof(AdmofiAndroidManager).ToString()).SendMessage(method, adUnitId);
        }

        public void mInit(object activity, string appIds) { Debug.Log("Admofi plugin: init " + appIds); }

        public void setPartnerID(string partnerId) { Debug.Log("Admofi plugin: partner id " + partnerId); }

        public void showBannerAd(string adUnitId, int position) { Debug.Log("Admofi plugin: banner " + adUnitId + " at " + (AdmofiAdPlacement)position); }

        public void hideBannerAd(string adUnitId, bool hide) { Debug.Log("Admofi plugin: banner " + adUnitId + (hide ? " hidden" : " shown")); }

        public void destroyBannerAd(string adUnitId) { Debug.Log("Admofi plugin: banner " + adUnitId + " destroyed"); }

        public void requestInterstitalAd(string adUnitId)
        {
            Debug.Log("Admofi plugin: interstitial " + adUnitId + " requested");
            loaded.Add(adUnitId);
            Answer("onAdmAdLoaded", adUnitId);
        }

        public void showInterstitalAd(string adUnitId)
        {
            Debug.Log("Admofi plugin: interstitial " + adUnitId + " shown");
            Answer(loaded.Contains(adUnitId) ? "onAdmCompleted" : "onAdmNoAd", adUnitId);
        }
    }
}
