// Stand-in for the Google Mobile Ads SDK's AdSize: a name only, for the interfaces in src/GoogleMobileAds/Common.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }
}
