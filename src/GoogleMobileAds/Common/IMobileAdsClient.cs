/*
 * Contract for a client that initializes the mobile ads platform with an app ID.
 */
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        void Initialize(string appId);
    }
}
