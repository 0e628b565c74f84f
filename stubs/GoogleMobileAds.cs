// Stand-in for the Google Mobile Ads plug-in (an ad service, not rebuilt): each ad prints what it
// does, and an interstitial closes as soon as it is shown, as if the player closed it.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) => Console.WriteLine("Ads: banner loaded " + adUnitId);
        public void Show() => Console.WriteLine("Ads: banner shown");
        public void Hide() => Console.WriteLine("Ads: banner hidden");
        public void Destroy() => Console.WriteLine("Ads: banner destroyed");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("Ads: interstitial loaded " + adUnitId);
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            Console.WriteLine("Ads: interstitial shown");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() => Console.WriteLine("Ads: interstitial destroyed");
    }
}

namespace NendUnityPlugin.AD.Native
{
    // Stand-in for a nend native ad view (an ad service): its ad arrives at its Start.
    public class NendAdNativeView : UnityEngine.MonoBehaviour
    {
        public bool Loaded { get; private set; }

        void Start() => Loaded = true;
    }
}
