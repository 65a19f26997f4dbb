using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
/// <summary>
/// Represents an in app purchase result.
/// </summary>
public interface IInAppPurchaseResult
{
    /// <summary>
    /// The product ID of the purchased item.
    /// </summary>
    string ProductId { get; }

    /// <summary>
    /// Finishes the purchase.
    /// </summary>
    void FinishPurchase();
}
}  // namespace GoogleMobileAds.Api
