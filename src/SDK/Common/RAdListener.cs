namespace SDK.Common
{
	/// <summary>
	/// Rewarded video callbacks, raised by the native plugin through SDK.Android.AdRewardedListener.
	/// </summary>
	public interface RAdListener
	{
		void onRewarded();

		void onRewardedVideoAdLoaded();

		void onVideoCloseWithOutRewarded();

		void onRewardedVideoAdFailedToLoad(string param);
	}

}
