/*
 * Event data for SDKControl.onFinish: paramInt and paramString hold the two values of the
 * completion callback.
 */
namespace SDK.Api
{

	using System;

	public class SDKInitListenerEventArgs : EventArgs
	{
		public SDKInitListenerEventArgs()
		{
		}

        public int paramInt
        {
            get;
            set;
        }

        public string paramString
        {
            get;
            set;
        }

    }

}
