/*
 * Declares rewarded video calls: set listener, fetch info, load, show.
 */
namespace SDK.Common
{
	public interface RewardedAdClient
	{
		void setRewardedVideoListener();

		string getRewardedAdsInfo();

		void loadRewarded(string video_ads_id);

		void loadAndShowRewarded(string video_ads_id);

		void showRewarded();
	}

}
