/*
 * Client contract: LoadAd takes a request, and results arrive through a custom native template
 * loaded event or a failure event.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        void LoadAd(AdRequest request);
    }
}
