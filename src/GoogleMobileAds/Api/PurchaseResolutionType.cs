namespace GoogleMobileAds.Api
{
/// <summary>
/// Finish purchase resolution types for a Custom In App Purchase.
/// </summary>
public enum PurchaseResolutionType
{
    /// <summary>
    /// The finish has failed (invalid purchase data for example).
    /// </summary>
    Failure = 0,

    /// <summary>
    /// The finish succeeded.
    /// </summary>
    Success = 1,

    /// <summary>
    /// The purchase was canceled.
    /// </summary>
    Cancelled = 2,

    /// <summary>
    /// The product requested is invalid.
    /// </summary>
    InvalidProduct = 3
}
}  // namespace GoogleMobileAds.Api
