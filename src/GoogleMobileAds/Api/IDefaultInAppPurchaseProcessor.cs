namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Receives a purchase that has already completed, given as an IInAppPurchaseResult.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        ///  Used for signature verification for Android purchases.
        /// </summary>
        /// <param name="sku">package_name.SKU_NAME</param>
        bool IsValidPurchase(string sku);

        /// <remarks>
        ///  this value needs to be obtained from your account on the Android Developer portal when setting 
        ///  up your In-app Billing products.
        /// </remarks>
        string AndroidPublicKey { get; }

    }

}
