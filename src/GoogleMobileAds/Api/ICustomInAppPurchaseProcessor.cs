namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The processor drives the purchase and must end it by recording one resolution.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// must call purchase.RecordResolution(PurchaseResolutionType.Success) if purchase is completed.
        /// must call purchase.RecordResolution(PurchaseResolutionType.Failure) if purchase is failed.
        /// must call purchase.RecordResolution(PurchaseResolutionType.Cancelled) if no purchase was made.
        /// must call purchase.RecordResolution(PurchaseResolutionType.InvalidProduct) if sku is not found.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

}
