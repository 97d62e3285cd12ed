/*
 * Declares banner calls: show at an integer position, and hide.
 */
namespace SDK.Common
{
	public interface BannerAdClient
	{
		void showBanner(int position);

		void hideBanner();
	}

}
