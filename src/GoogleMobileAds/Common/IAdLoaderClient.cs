/*
 * Ad loader contract: LoadAd starts a request, and the outcome arrives through the failure event
 * or the custom-template-loaded event.
 */
using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> onCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
