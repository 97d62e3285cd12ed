/*
 * Android rewarded-video client backed by its own Java class; each call passes Unity's current
 * activity first, followed by the ad id where one is needed. Events return through the
 * AdRewardedListener proxy registered by setRewardedVideoListener.
 */
namespace SDK.Android
{
    using SDK.Common;
	using UnityEngine;

	internal class AndroidRewaredAdClient : RewardedAdClient
	{

		private AndroidJavaObject activity;
        private AndroidJavaClass ads;

		private RAdListener listener;

		public AndroidRewaredAdClient(RAdListener listener)
		{
			this.listener = listener;

            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            ads = new AndroidJavaClass("baby.phone.Rewarded");
        }

        public void setRewardedVideoListener()
        {
            ads.CallStatic("setRewardedVideoListener", new AdRewardedListener(listener));
        }

        public string getRewardedAdsInfo()
		{
			// The string comes back as the Java method returned it; nothing here parses it.
			return ads.CallStatic<string>("getRewardedAdsInfo", activity);
		}

		public void loadRewarded(string video_ads_id)
		{
			ads.CallStatic("loadRewarded", activity, video_ads_id);
		}

        public void loadAndShowRewarded(string video_ads_id)
        {
            ads.CallStatic("loadAndShowRewarded", activity, video_ads_id);
        }

        public void showRewarded()
		{
			ads.CallStatic("showRewarded", activity);
		}
		
	}

}
