/*
 * Public entry to the core SDK: it gets an SDKClient from SDKClientFactory, handing itself over as
 * the ISDKListener, and passes the other calls through unchanged. When the client reports
 * completion through ISDKListener.onFinish, the int and string are copied into
 * SDKInitListenerEventArgs and raised as the onFinish event. The Firebase methods map onto the
 * client's initializeAppX and logEvent. Rating is the one call handled here, by reading the
 * package name from the Android activity and opening the store page.
 */
namespace SDK.Api
{
    using UnityEngine;
    using SDK.Common;
    using System;

    public class SDKControl : ISDKListener
    {
        private SDKClient client;

        /// <summary>
        /// Empty until RateGame runs, then holds the last package name read.
        /// </summary>
        public string packagename = string.Empty;

        /// <summary>
        /// Shares its name with the listener method below, which is the only place that raises it.
        /// </summary>
        public event EventHandler<SDKInitListenerEventArgs> onFinish = delegate { };

        public SDKControl()
        {
            client = SDKClientFactory.GetISDKClient(this);
        }
        public void startSDK()
        {
            client.startSDK();
        }
        public void initSDK(string flurryId, string firebaseAppId, string firebaseKey)
        {
            client.initSDK(flurryId, firebaseAppId, firebaseKey);
        }
        public void initializeFirebaseTracking(string s1, string s2, string s3, string s4, string s5)
        {
            client.initializeAppX(s1, s2, s3, s4, s5);
        }

        public void LogEventFirebase(string s1, string s2)
        {
            client.logEvent(s1, s2);
        }

        public void exitApp()
        {
            client.exitApp();
        }
        public void showTest(string str)
        {
            client.showTest(str);
        }

        public void showExitAds()
        {
            client.showExitAds();
        }
        public void loadExitAds()
        {
            client.loadExitAds();
        }

        /// <summary>
        /// Passes the client's answer through; DemoScript uses it to choose between showing the
        /// exit ad and quitting.
        /// </summary>
        public bool isExitAdsLoad()
        {
            return client.isExitAdLoaded();
        }

        public string getMoreApp()
        {
            return client.getMoreApp();
        }
        public string getRatingDialog()
        {
            return client.getRatingDialog();
        }
        public void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            client.setDefaultAds(param, type, idads, first, next, freAds, freBottomAds, back, color);
        }

        public void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            client.setDefaultAdsAllParam(type, idads, first, next, freAds, freBottomAds, back, color);
        }

        private string GetPackageName()
        {
            // Asks Unity's player class for the running activity and reads its package name; both
            // Java references are disposed before returning.
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            string str = activity.Call<string>("getPackageName");
            activity.Dispose();
            jc.Dispose();
            return str;
        }

        /// <summary>
        /// Stores the package name in packagename and opens the game's store page.
        /// </summary>
        public void RateGame()
        {
            packagename = GetPackageName();
            Application.OpenURL("market://details?id=" + packagename);
        }

        void ISDKListener.onFinish(int intfinish, string str)
        {
            SDKInitListenerEventArgs e = new SDKInitListenerEventArgs
            {
                paramInt = intfinish,
                paramString = str
            };
            onFinish(this, e);
        }

    }
}
