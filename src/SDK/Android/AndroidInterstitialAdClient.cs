/*
 * Android interstitial client: it grabs Unity's current activity once and forwards each load and
 * show request to static Java methods, placement string first and activity second. Results come
 * back only through the AdListener proxy that setAdListener registers, which calls the IAdListener
 * given to the constructor.
 */
namespace SDK.Android
{
	using UnityEngine;
    using SDK.Common;

	internal class AndroidInterstitialAdClient : IntertitialAdClient
	{
        private AndroidJavaObject activity;
        private AndroidJavaClass ads;
        private AndroidJavaClass adSetting;
        private IAdListener listener;

        public AndroidInterstitialAdClient(IAdListener listener)
		{
			this.listener = listener;

            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            ads = new AndroidJavaClass("baby.phone.AdConfig");
            // Both fields point at the same Java class; addDeviceTest goes through adSetting.
            adSetting = ads;
		}

		public void setAdListener()
		{
			ads.CallStatic("setAdListener", new AdListener(listener));
			
		}

		public void loadAds(string param)
		{
			ads.CallStatic("loadAds", param,activity);
		}

		/// <summary>
		/// Overloads without a placement pass only the activity, so the Java method taking one
		/// argument is the one matched.
		/// </summary>
		public void loadAds()
		{
			ads.CallStatic("loadAds", activity);
		}

		public  void loadAndShowAds(string param)
		{
            ads.CallStatic("loadAndShowAds", param, activity);
		}

		public void showAds(string param)
		{
            ads.CallStatic("showAds", param, activity);
		}

        public void showAds()
        {
            ads.CallStatic("showAds", activity);
        }

        public void showTest(string str)
		{
			
		}

		public void addDeviceTest(string str)
		{
			adSetting.CallStatic("addTestDevice", str);
		}
	}

}
