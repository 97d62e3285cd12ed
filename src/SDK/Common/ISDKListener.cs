namespace SDK.Common
{
	/// <summary>
	/// The native SDK's init callback, raised through SDK.Android.SDKListener.
	/// </summary>
	public interface ISDKListener
	{
		void onFinish(int intfinish, string str);
	}

}
