// Stand-in for the mobile ads package (GoogleMobileAds.Api): the types that the banner client
// interface names. Ads are not rebuilt; nothing here shows or loads one.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize { }

    public class AdRequest { }

    public class AdFailedToLoadEventArgs : EventArgs { }
}
