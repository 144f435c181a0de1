// Stand-ins for the Google Mobile Ads plug-in's AdSize and AdRequest (an ad service): plain types.
namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}
