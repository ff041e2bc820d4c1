/*
 * Contract for a platform native express ad view client. The view is created for an ad unit and
 * size, loaded with a request, then shown, hidden or destroyed, and events report each stage.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface INativeExpressAdClient
    {
        event EventHandler<EventArgs> OnAdLoaded;

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<EventArgs> OnAdOpening;

        event EventHandler<EventArgs> OnAdClosed;

        event EventHandler<EventArgs> OnAdLeavingApplication;

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// This overload places the view at x, y coordinates instead of a preset AdPosition.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        void LoadAd(AdRequest request);

        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
