/*
 * Banner client that only logs: the position is written to the log and no banner appears or hides.
 */
namespace SDK.Common
{
	using UnityEngine;

	internal class DummyBannerAdClient : BannerAdClient
	{

		public DummyBannerAdClient()
		{
            Debug.Log("Created DummyBannerAdClient");
		}
			
		public void showBanner(int position)
		{
			Debug.Log("Show Banner Ads with activity, position = " + position);
		}

		public void hideBanner()
		{
			Debug.Log("Dummy Hide Banner");
		}
		
	}

}
