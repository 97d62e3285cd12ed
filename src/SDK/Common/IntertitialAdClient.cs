namespace SDK.Common
{
	/// <summary>
	/// Interstitial calls; the overloads without param load or show the time ad.
	/// </summary>
	public interface IntertitialAdClient
	{
		void setAdListener();

		void loadAds(string param);

		void loadAds();

		void loadAndShowAds(string param);

		void showAds(string param);

		void showAds();

		void showTest(string str);

		void addDeviceTest(string str);
	}

}
