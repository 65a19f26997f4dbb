using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
/// <summary>
/// Specifies gender targeting information, intended for use with targeting in
/// mobile advertising.
/// </summary>
public enum Gender
{
    /// <summary>
    /// Gender unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// Gender male.
    /// </summary>
    Male,

    /// <summary>
    /// Gender female.
    /// </summary>
    Female
}

}  // namespace GoogleMobileAds.Api
