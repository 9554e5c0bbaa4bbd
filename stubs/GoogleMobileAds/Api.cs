// Stand-in for the Google Mobile Ads plugin's request types: only what the ad client interfaces and
// AdMob use.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
	}
}
