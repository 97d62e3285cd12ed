/*
 * Android banner client: it captures Unity's current activity once and passes it to the static
 * Java ad methods for showing and hiding a banner.
 */
namespace SDK.Android
{
    using SDK.Common;
    using UnityEngine;

	internal class AndroidBannerAdClient : BannerAdClient
	{

        private AndroidJavaObject activity;
		private AndroidJavaClass ads;

		public AndroidBannerAdClient()
		{
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = jc.GetStatic<AndroidJavaObject>("currentActivity");

            ads = new AndroidJavaClass("baby.phone.AdConfig");
        }

        /// <summary>
        /// Explicit implementation, so these are reachable only through a BannerAdClient reference.
        /// </summary>
        void BannerAdClient.showBanner(int position)
		{
            ads.CallStatic("showBanner", activity,position);

        }

		void BannerAdClient.hideBanner()
		{
            ads.CallStatic("hideBanner", activity);
        }
		
	}

}
