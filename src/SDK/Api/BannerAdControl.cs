/*
 * Public banner wrapper that gets a BannerAdClient from SDKClientFactory once and forwards show
 * and hide to it, position unchanged.
 */
namespace SDK.Api
{
    using UnityEngine;
    using SDK.Common;

    public class BannerAdControl
    {

        private BannerAdClient client;

        public BannerAdControl()
        {
            client = SDKClientFactory.GetIAdBannerClient();
        }

        public void showBanner(int position)
        {
            client.showBanner(position);
        }

        public void hideBanner()
        {
            client.hideBanner();
        }
    }

}
