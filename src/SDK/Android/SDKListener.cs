namespace SDK.Android
{
	using UnityEngine;
	using SDK.Common;

	/// <summary>
	/// JNI proxy for baby.phone.SDKListener; Java calls onFinish by name when the SDK has started.
	/// </summary>
	internal class SDKListener : AndroidJavaProxy
	{
		private ISDKListener listener;

		internal SDKListener(ISDKListener listener) : base("baby.phone.SDKListener")
		{
			this.listener = listener;
		}

		void onFinish(int intfinish, string str)
		{
			listener.onFinish(intfinish, str);
		}
	}

}
