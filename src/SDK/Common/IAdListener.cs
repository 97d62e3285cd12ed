namespace SDK.Common
{
	/// <summary>
	/// Interstitial callbacks, raised by the native plugin through SDK.Android.AdListener.
	/// </summary>
	public interface IAdListener
	{
		void onLoaded(string param);

		void onError(string param, string error);

		void onDismissed(string param);
	}

}
