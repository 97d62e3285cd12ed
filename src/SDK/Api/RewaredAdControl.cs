/*
 * Public rewarded-video wrapper that is also the RAdListener passed to its client, turning the
 * four Java callbacks into C# events. Both load methods use ConstantSdk.IDRewarded as the ad id.
 * On Android the events arrive through the proxy that setRewardedVideoListener registers.
 */
namespace SDK.Api
{
    using UnityEngine;
    using System;
    using SDK.Common;

    public class RewaredAdControl : RAdListener
    {
        private RewardedAdClient client;

        public event EventHandler<AdListenerEventAgr> AdRewardedVideoAdFailedToLoad = delegate { };

        /// <summary>
        /// Raised from onRewarded; closing without a reward raises
        /// AdRewardedVideoCloseWithoutRewarded instead.
        /// </summary>
        public event EventHandler<EventArgs> AdRewardedFinish = delegate { };

        public event EventHandler<EventArgs> AdRewardedVideoAdLoaded = delegate { };
        public event EventHandler<EventArgs> AdRewardedVideoCloseWithoutRewarded = delegate { };

        public RewaredAdControl()
        {
            client = SDKClientFactory.GetRewardedAdClient(this);
        }

        public string getRewardedAdsInfo()
        {
            return client.getRewardedAdsInfo();
        }

        public void setRewardedVideoListener()
        {
            client.setRewardedVideoListener();
        }

        public void loadRewarded()
        {
            client.loadRewarded(ConstantSdk.IDRewarded);
        }
        public void loadAndShowRewarded()
        {
            client.loadAndShowRewarded(ConstantSdk.IDRewarded);
        }

        public void showRewarded()
        {
            client.showRewarded();
        }

        void RAdListener.onRewardedVideoAdFailedToLoad(string param)
        {
            // The failure text arrives in param and error stays empty, so handlers must read
            // e.param for the string Java sent.
            AdListenerEventAgr e = new AdListenerEventAgr
            {
                adsType = string.Empty,
                param = param,
                error = string.Empty
            };
            AdRewardedVideoAdFailedToLoad(this, e);
        }

        void RAdListener.onRewarded()
        {
            AdRewardedFinish(this, EventArgs.Empty);
        }

        void RAdListener.onRewardedVideoAdLoaded()
        {
            AdRewardedVideoAdLoaded(this, EventArgs.Empty);
        }

        void RAdListener.onVideoCloseWithOutRewarded()
        {
            AdRewardedVideoCloseWithoutRewarded(this, EventArgs.Empty);
        }
    }

}
