namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The size of a Banner view.
    /// </summary>
    public class AdSize
    {
    }
}
