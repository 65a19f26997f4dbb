namespace GoogleMobileAds.Api
{
/// <summary>
/// Interface for a custom in app purchase processor. ProcessInAppPurchase will
/// be called when a purchase is successfully completed.
/// </summary>
public interface ICustomInAppPurchaseProcessor
{
    /// <summary>
    /// Processes a completed custom in app purchase.
    /// </summary>
    void ProcessInAppPurchase(ICustomInAppPurchase purchase);
}
}  // namespace GoogleMobileAds.Api
