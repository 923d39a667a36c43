namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A request for an ad, passed to LoadAd.
    /// </summary>
    public class AdRequest
    {
    }
}
