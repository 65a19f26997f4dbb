namespace GoogleMobileAds.Api
{
/// <summary>
/// Represents a custom in app purchase.
/// </summary>
public interface ICustomInAppPurchase
{
    /// <summary>
    /// The product ID of the purchased item.
    /// </summary>
    string ProductId { get; }

    /// <summary>
    /// Records the resolution of the purchase.
    /// </summary>
    void RecordResolution(PurchaseResolutionType resolution);
}
}  // namespace GoogleMobileAds.Api
