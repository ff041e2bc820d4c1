// Stand-in for the Google Mobile Ads SDK's CustomNativeEventArgs: a name only, for the interfaces in src/GoogleMobileAds/Common.
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
