// Stand-in for the ad SDK's request and size types that the ad client interfaces name. Ad services
// are not rebuilt here: nothing calls these.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}
}
