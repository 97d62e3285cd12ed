/*
 * Event data for ad callbacks; the ad controls set adsType to an empty string and fill param and
 * error.
 */
namespace SDK.Api
{

	using System;

	public class AdListenerEventAgr : EventArgs
	{
		public AdListenerEventAgr()
		{
		}

		public string adsType
		{
			get;
			set;
		}
		public string param
		{
			get;
			set;
		}
		public string error 
		{ 
			get; 
			set; 
		}
	}

}
