// Stand-in for the Google Mobile Ads SDK's AdPosition: a name only, for the interfaces in src/GoogleMobileAds/Common.
namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
    }
}
