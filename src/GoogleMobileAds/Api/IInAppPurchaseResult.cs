using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to OnInAppPurchaseFinished; FinishPurchase consumes the purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        // Consumes the purchase and allows the In-App Purchase to resolve.
        void FinishPurchase();

        string ProductId { get; }
    }
}
