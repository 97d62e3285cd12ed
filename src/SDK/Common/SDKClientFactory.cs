namespace SDK.Common
{
	using UnityEngine;
	using SDK.Android;

	/// <summary>
	/// Hands back the JNI client on Android and the logging dummy everywhere else, the editor included.
	/// </summary>
	public class SDKClientFactory
	{
		private static bool IsAndroid
		{
			get { return Application.platform == RuntimePlatform.Android; }
		}

		public static SDKClient GetISDKClient(ISDKListener listener)
		{
			return IsAndroid ? new AndroidSDKClient(listener) : new DummyClient(listener);
		}

		public static IntertitialAdClient GetIAdClient(IAdListener listener)
		{
			return IsAndroid ? new AndroidInterstitialAdClient(listener) : new DummyAdClient(listener);
		}

		public static BannerAdClient GetIAdBannerClient()
		{
			return IsAndroid ? new AndroidBannerAdClient() : new DummyBannerAdClient();
		}

		public static RewardedAdClient GetRewardedAdClient(RAdListener listener)
		{
			return IsAndroid ? new AndroidRewaredAdClient(listener) : new DummyRewardedAdClient(listener);
		}
	}

}
