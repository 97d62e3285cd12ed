/*
 * Public interstitial wrapper that is also its own listener: it hands itself to SDKClientFactory,
 * so the client's callbacks land in the explicit IAdListener methods. Those methods repackage the
 * strings as AdListenerEventAgr and raise AdLoaded, AdError or AdDismissed. On Android those
 * callbacks flow through the Java proxy that setAdListener registers. The Time methods use the
 * client overloads that take no placement.
 */
namespace SDK.Api
{

    using SDK.Common;
    using System;
    using UnityEngine;

    public class InterstitialAdControl : IAdListener
	{

		private IntertitialAdClient client;
		
		/// <summary>
		/// Empty default handlers let the events be raised with no subscribers and no null check.
		/// </summary>
		public event EventHandler<AdListenerEventAgr> AdLoaded = delegate { };

        public event EventHandler<AdListenerEventAgr> AdError = delegate { };

        public event EventHandler<AdListenerEventAgr> AdDismissed = delegate { };
		
		public InterstitialAdControl()
		{
			client = SDKClientFactory.GetIAdClient(this);
		}

		public void setAdListener()
		{
			
			client.setAdListener();
			
		}

		public void loadAds(string param)
		{
			client.loadAds(param);
		}
		public void loadTimeAds()
		{
			client.loadAds();
		}

		public void showTimeAds()
		{
			client.showAds();
		}

		/// <summary>
		/// Loads the time ad, then shows it.
		/// </summary>
		public void LoadAndShowTimeAds()
		{
			// Show follows load at once; nothing here waits for AdLoaded in between.
			client.loadAds();
			client.showAds();
		}

		public void loadAndShowAds(string param)
		{
			client.loadAndShowAds(param);
		}

		public void showAds(string param)
		{
			client.showAds(param);
		}
		public void showTest(string str)
		{
			client.showTest(str);
		}
		public void addDeviceTest(string str)
		{
			client.addDeviceTest(str);
		}

        void IAdListener.onLoaded(string param)
        {
            AdListenerEventAgr e = new AdListenerEventAgr
            {
                adsType = string.Empty,
                param = param,
                error = string.Empty
            };
            AdLoaded(this, e);
        }

        /// <summary>
        /// The Java error text goes to error, and param holds the string Java passed with it.
        /// </summary>
        void IAdListener.onError(string param, string error)
        {
            AdListenerEventAgr e = new AdListenerEventAgr
            {
                adsType = string.Empty,
                param = param,
                error = error
            };
            AdError(this, e);
        }

        void IAdListener.onDismissed(string param)
        {
            AdListenerEventAgr e = new AdListenerEventAgr
            {
                adsType = string.Empty,
                param = param,
                error = string.Empty
            };
            AdDismissed(this, e);
        }
    }

	
}
