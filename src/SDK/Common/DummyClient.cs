/*
 * SDK client that answers every call by logging, with no native work. The listener is stored but
 * never called, so SDKControl.onFinish never fires through this client. Its query methods give
 * fixed answers that callers must handle.
 */
namespace SDK.Common
{
    using System;
    using UnityEngine;

    internal class DummyClient : SDKClient
    {
        private ISDKListener listener;

        public DummyClient(ISDKListener listener)
        {
            this.listener = listener;
            Debug.Log("Created DummyClient");
        }
        public void startSDK()
        {
            Debug.Log("Dummy start SDK");
        }

        /// <summary>
        /// Only flurryId and firebaseAppId are logged; the key is left out.
        /// </summary>
        public void initSDK(string flurryId,string firebaseAppId, string firebaseKey)
        {
            Debug.Log("Dummy init SDK with flurryId= " + flurryId + " firebaseAppId=" + firebaseAppId);
        }

        public void initializeAppX(string s1, string s2, string s3, string s4, string s5)
        {
            Debug.Log("Dummy call tracking Firebase");
        }

        public void logEvent(string s1, string s2)
        {
            Debug.Log("Dummy call Log Event Firebase : "+s1+ "  "+ s2);
        }

        public void exitApp()
        {
            Debug.Log("Dummy exit App");
        }
        public void showTest(string str)
        {
            Debug.Log("Dummy show Test :  " + str);
        }
        public void showExitAds()
        {
            Debug.Log("Dummy Show exit ads");
        }
        public void loadExitAds()
        {
            Debug.Log("Dummy Load exit ads");
        }

        public bool isExitAdLoaded()
        {
            Debug.Log("Dummy Load exit ads false !");
            // Always false, so DemoScript's Escape handler quits the app instead of showing an
            // exit ad.
            return false;
        }

        public string getMoreApp()
        {
            Debug.Log("Dummy Load data more app !");
            return string.Empty;
        }
        public string getRatingDialog()
        {
            Debug.Log("Get Data to popup Rate !");
            // DemoScript.Start compares the result with string.Empty and takes its first branch on
            // this value.
            return string.Empty;
        }

        public void setDefaultAds(string param, string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            Debug.Log("Dummy Set Ads Default With Param: "+ param+" type: "+type+" ids: "+idads);
        }

        /// <summary>
        /// Logs only type and ids; the numeric settings are not printed.
        /// </summary>
        public void setDefaultAdsAllParam(string type, string idads, int first, int next, int freAds, int freBottomAds, int back, int color)
        {
            Debug.Log("Dummy Set Ads Default With All Param- Type= " + type + " ids: " + idads);
        }

    }
}
