// Stand-in for the Google Mobile Ads SDK's AdFailedToLoadEventArgs: a name only, for the interfaces in src/GoogleMobileAds/Common.
using System;

namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }
}
