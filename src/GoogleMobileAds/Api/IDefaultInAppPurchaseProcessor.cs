using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
/// <summary>
/// Interface for a default in app purchase processor. ProcessInAppPurchase
/// will be called when a purchase is successfully completed. The required
/// IsValidPurchase callback will be called to determine whether the purchase is
/// valid and should be finished.
/// </summary>
public interface IDefaultInAppPurchaseProcessor
{
    /// <summary>
    /// Processes a completed In App Purchase.
    /// </summary>
    void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

    /// <summary>
    /// Indicates whether the purchase is valid. This check is intended as a
    /// sanity check. A developer can still choose to finish the purchase even
    /// if the verification fails, in which case ProcessInAppPurchase will
    /// never be called.
    /// </summary>
    bool IsValidPurchase(string sku);

    /// <summary>
    /// Public key to verify in app purchases.
    /// </summary>
    string AndroidPublicKey { get; }
}
}  // namespace GoogleMobileAds.Api
