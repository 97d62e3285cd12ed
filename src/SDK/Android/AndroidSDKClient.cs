/*
 * Implements the core SDK calls on Android across four Java classes: one for start and init, one
 * for ad settings and exit ads, one for event tracking, and Unity's player class for the current
 * activity, fetched once. startSDK and initSDK each wrap the ISDKListener in a new SDKListener
 * proxy, which is how completion reaches back to C#. The remaining methods pass their arguments
 * through unchanged, mostly after the activity.
 */
namespace SDK.Android
{
    using SDK.Common;
    using UnityEngine;

	internal class AndroidSDKClient : SDKClient
	{

		private AndroidJavaObject activity;
		private AndroidJavaClass sdk;
        private AndroidJavaClass ads;
        private AndroidJavaClass fb_tracking;

        private ISDKListener listener;


        public AndroidSDKClient(ISDKListener lis)
        {
            listener = lis;

            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            sdk = new AndroidJavaClass("baby.phone.App");

            ads = new AndroidJavaClass("baby.phone.AdConfig");
            fb_tracking = new AndroidJavaClass("baby.phone.FB");

        }

        public void startSDK()
        {

            // Argument order differs between the two entry points: start takes the activity before
            // the number, init takes the number first.
            sdk.CallStatic("start", activity, 163, new SDKListener(listener));
        }



        public void initSDK(string flurryId, string firebaseAppId, string firebaseKey)
        {
            sdk.CallStatic("init", 163, activity, flurryId, firebaseAppId, firebaseKey,new SDKListener(listener));
        }


        public void initializeAppX(string s1, string s2, string s3, string s4, string s5)
        {
            fb_tracking.CallStatic("initializeAppX", activity, s1, s2, s3, s4, s5);
        }

        public void logEvent(string s1, string s2)
        {
            fb_tracking.CallStatic("logEvent", activity, s1, s2);
        }

        public void exitApp()
        {
            // Exit goes through the Java back-press handler rather than Application.Quit.
            ads.CallStatic("onBackPress", activity);
        }
        public void showTest(string str)
        {
            ads.CallStatic("showTest", activity, str);
        }

        public void showExitAds()
        {
            ads.CallStatic("showExitAds", activity);
        }
        public void loadExitAds()
        {
            ads.CallStatic("loadExitAds", activity);
        }

        public bool isExitAdLoaded()
        {
            // Unlike the other calls, this one passes no activity.
            return ads.CallStatic<bool>("isExitAdLoaded");
        }
        public string getMoreApp()
        {
            return ads.CallStatic<string>("getMoreApp", activity);
        }
        public string getRatingDialog()
        {
           
            return ads.CallStatic<string>("getRatingDialog", activity);
        }

        

        public void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            ads.CallStatic("setDefaultAds", activity, param,type,idads,first,next,freAds,freBottomAds,back,color);
        }

        public void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            // Same Java method name as setDefaultAds but without the param argument, so the Java
            // method is matched by the shorter argument list.
            ads.CallStatic("setDefaultAds",  activity,type, idads, first, next, freAds, freBottomAds, back, color);
        }

    }
}
