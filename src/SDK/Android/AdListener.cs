/*
 * Bridges interstitial ad callbacks from Java to C#: the proxy stands for the Java interface named
 * in its base call.
 */
namespace SDK.Android
{
	using UnityEngine;
	using SDK.Common;

    internal class AdListener : AndroidJavaProxy
    {
        private IAdListener listener;

        internal AdListener(IAdListener listener) : base("baby.phone.AdsListener")
        {
            this.listener = listener;
        }

        /// <summary>
        /// Java invokes these by name, so each name and parameter list has to match its Java
        /// counterpart; the strings go straight to the wrapped IAdListener.
        /// </summary>
        void onLoaded(string param)
        {
            listener.onLoaded(param);
        }

        void onError(string param, string error)
        {
            listener.onError(param,error);
        }

        void onDismissed(string param)
        {
            listener.onDismissed(param);
        }
    }
}
