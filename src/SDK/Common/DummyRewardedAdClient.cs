/*
 * Rewarded-video client that only logs; the listener is stored but never called, so no rewarded
 * events are raised.
 */
namespace SDK.Common
{
	using UnityEngine;

	internal class DummyRewardedAdClient : RewardedAdClient
	{

		private RAdListener listener;

		public DummyRewardedAdClient(RAdListener listener)
		{
			this.listener = listener;
			Debug.Log("Created DummyRewardedClient");
		}

		public void setRewardedVideoListener()
		{
			Debug.Log("Dummy set rewarded ads listener");
		}

		public string getRewardedAdsInfo()
		{
			// Returns string.Empty without logging, unlike the other methods here.
			return string.Empty;
		}

		public void showRewarded()
		{
			Debug.Log("Dummy show rewared ad with activity");
		}

		/// <summary>
		/// RewaredAdControl passes ConstantSdk.IDRewarded here, and the id is echoed in the log.
		/// </summary>
		public void loadRewarded(string admob_video_ads_id)
		{
			Debug.Log("Dummy load ad with activity, admob_video_ads_id = " + admob_video_ads_id);
		}

        public void loadAndShowRewarded(string admob_video_ads_id)
        {
			Debug.Log("Dummy load & show rewared ad with activity, admob_video_ads_id = " + admob_video_ads_id);
		}

		
	}

}
