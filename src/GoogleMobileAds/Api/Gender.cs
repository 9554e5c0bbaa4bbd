/*
 * Gender values an ad request can carry about the user.
 */
namespace GoogleMobileAds.Api
{
	public enum Gender {
		Unknown,
		Male,
		Female,
	}
}
