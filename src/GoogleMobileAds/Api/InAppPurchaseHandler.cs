/*
 * A handler validates SKUs, supplies an Android public key and receives finished purchases; each
 * result exposes its product and completion.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseHandler
    {
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }

    public interface IInAppPurchaseResult
    {
        void FinishPurchase();
        string ProductId { get; }
    }
} 
