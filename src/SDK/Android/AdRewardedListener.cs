/*
 * Forwards rewarded-video callbacks from the Java listener interface to an RAdListener, one method
 * per Java callback; only the load failure carries a value.
 */
namespace SDK.Android
{
	using UnityEngine;
	using SDK.Common;

	internal class AdRewardedListener : AndroidJavaProxy
	{

		private RAdListener listener;

        internal AdRewardedListener(RAdListener listener) : base("baby.phone.RewardedVideoListener")
        {
			this.listener = listener;
		}

        /// <summary>
        /// Java finds these by name, so each must match its Java counterpart.
        /// </summary>
        void onRewarded()
        {
            listener.onRewarded();
        }

        void onRewardedVideoAdLoaded()
        {
            listener.onRewardedVideoAdLoaded();
        }

        void onVideoCloseWithOutRewarded()
        {
            listener.onVideoCloseWithOutRewarded();
        }

        void onRewardedVideoAdFailedToLoad(string param)
        {
            listener.onRewardedVideoAdFailedToLoad(param);
        }


    }

}
