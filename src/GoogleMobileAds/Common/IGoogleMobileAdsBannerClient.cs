using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the platform-specific methods that need to be defined.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// The view must be created before LoadAd, Show or Hide are called.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        /// <summary>
        /// After this the client must not be used again.
        /// </summary>
        void DestroyBannerView();
    };
} //namespace GoogleMobileAds.Common
