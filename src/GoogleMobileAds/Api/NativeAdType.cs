/*
 * Lists the native ad kinds; CustomTemplate is the only one defined.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate,
    }
}
