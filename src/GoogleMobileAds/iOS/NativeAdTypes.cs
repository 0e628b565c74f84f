// This object serves as an intermediate for passing the native templates to download
// to the native iOS code over the C-language interop layer.


namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// One flag for each ad kind; all three are false in a default instance.
    /// </summary>
    public struct NativeAdTypes
    {
        public bool customTemplateAd;
        public bool appInstallAd;
        public bool contentAd;
    }
}
