/*
 * Loads Google Mobile Ads banner and interstitial ads on Android and iOS and offers calls to show
 * or hide them. Start requests both ads. The banner loads hidden and appears only after adsShow,
 * while the interstitial requests a replacement each time it closes. On other platforms no ad
 * object is created, so the public calls do nothing because of their null checks.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleAds : SingletonMonoBehaviour<GoogleAds>
{
    private BannerView bannerView = null; //バナー広告を管理します
    private InterstitialAd interstitialAds = null; //全画面広告を管理します
    //バナー広告、全画面広告のID
    private string adUnitID_Banner_IOS = "YOUR_BANNER_IOS_AD_UNIT_ID";
    private string adUnitID_Banner_Android = "YOUR_BANNER_ANDROID_AD_UNIT_ID";
    private string adUnitID_Interstitial_IOS = "YOUR_INTERSTITIAL_IOS_AD_UNIT_ID";
    private string adUnitID_Interstitial_Android = "YOUR_INTERSTITIAL_ANDROID_AD_UNIT_ID";

    private void Awake()
    {
        // If another instance already holds the singleton slot, only this component is destroyed,
        // not its GameObject, and the return skips DontDestroyOnLoad.
        if(this != SingletonMonoBehaviour<GoogleAds>.Instance)
        {
            Destroy(this);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void Start ()
    {
        //バナーと全画面のロードを行います
        RequestBanner();
        RequestInterstitial();
    }

    /// <summary>
    /// The banner is built only once, so later calls do nothing while bannerView is set.
    /// </summary>
    public void RequestBanner()
    {
        //バナーのオブジェクトがnullの場合はロードを行います
        if(bannerView == null)
        {
            //端末がAndroidの場合はAndroidのバナー広告IDを設定します
            if (Application.platform == RuntimePlatform.Android)
            {
                bannerView = new BannerView(adUnitID_Banner_Android, AdSize.Banner, AdPosition.Bottom);
            }
            //端末がIOSの場合はIOSのバナー広告IDを設定します
            else if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
                bannerView = new BannerView(adUnitID_Banner_IOS, AdSize.Banner, AdPosition.Bottom);
            }
            //バナーのオブジェクトがnot nullの場合はロードを行って非表示にします
            if(bannerView != null)
            {
                AdRequest request = new AdRequest.Builder().Build();
                bannerView.LoadAd(request);
                // Hiding right after LoadAd keeps the bottom banner off screen until adsShow is
                // called.
                bannerView.Hide();
            }
        }
    }

    /// <summary>
    /// On Android or iOS each call builds a new InterstitialAd and replaces the previous reference.
    /// </summary>
    public void RequestInterstitial()
    {
        //端末がAndroidの場合はAndroidの全画面広告IDを設定します
        if (Application.platform == RuntimePlatform.Android)
        {
            interstitialAds = new InterstitialAd(adUnitID_Interstitial_Android);
        }
        //端末がIOSの場合はIOSの全画面広告IDを設定します
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            interstitialAds = new InterstitialAd(adUnitID_Interstitial_IOS);
        }
        //全画面広告のオブジェクトがnot nullの場合はロードを行います
        if(interstitialAds != null)
        {
            AdRequest request = new AdRequest.Builder().Build();
            interstitialAds.LoadAd(request);
            // Closing a shown ad destroys it and starts loading the next one for
            // displayInterstitial.
            interstitialAds.OnAdClosed += (sender, args) =>
            {
                interstitialAds.Destroy();
                RequestInterstitial();};
        }
    }

    public void OnDestroy()
    {
        //バナー広告を破棄します
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
        //全画面広告を破棄します
        if (interstitialAds != null)
        {
            interstitialAds.Destroy();
        }
    }

    public void adsShow()
    {
        if(bannerView != null)
        {
            AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
            bannerView.Show();
        }
    }

    public void adsHide()
    {
        if (bannerView != null)
        {
            bannerView.Hide();
        }
    }

    public void displayInterstitial()
    {
        // If the load has not finished, the call does nothing.
        if (interstitialAds != null && interstitialAds.IsLoaded())
        {
            interstitialAds.Show();
        }
    }
}
