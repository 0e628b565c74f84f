namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Get the product ID
        /// </summary>
        /// <returns>product ID string.</returns>
        string ProductId { get; }

        /// <summary>
        /// Records how the purchase ended; ICustomInAppPurchaseProcessor states which value applies
        /// in each case.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }

}
