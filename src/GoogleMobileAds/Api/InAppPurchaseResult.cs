/*
 * Purchase outcome values, plus a completed-purchase handle that exposes its product ID and a call
 * to finish it.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType
    {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    }

    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();

    }
}
