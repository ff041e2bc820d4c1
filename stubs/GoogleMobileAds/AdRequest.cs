// Stand-in for the Google Mobile Ads SDK's AdRequest: a name only, for the interfaces in src/GoogleMobileAds/Common.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }
}
