/*
 * Contract for a platform interstitial client. It is created for an ad unit ID, loaded with a
 * request, and shown or destroyed. IsLoaded reports whether an ad is ready, and events report
 * loading, failure, opening, closing and leaving the app.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
