/*
 * Each member matches one call SDKControl makes, and SDKClientFactory picks the Android or dummy
 * implementation.
 */
namespace SDK.Common
{
    /// <summary>
    /// SDK start, analytics, exit ads, more-apps and rating data, as SDKControl calls them.
    /// </summary>
    public interface SDKClient
    {
        void startSDK();

        void initSDK(string flurryId, string firebaseAppId, string firebaseKey);

        void initializeAppX(string s1, string s2, string s3, string s4, string s5);

        void logEvent(string s1, string s2);

        void exitApp();

        void showTest(string str);

        void showExitAds();

        void loadExitAds();

        /// <summary>
        /// Lets the exit ad be shown only after loadExitAds has loaded it.
        /// </summary>
        bool isExitAdLoaded();

        string getMoreApp();

        string getRatingDialog();

        /// <summary>
        /// Takes the same settings as setDefaultAdsAllParam, plus a leading param string.
        /// </summary>
        void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color);

        void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color);
    }
}
