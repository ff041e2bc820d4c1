/*
 * Native ad kinds in the Google Mobile Ads API; a custom template is the only one.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
