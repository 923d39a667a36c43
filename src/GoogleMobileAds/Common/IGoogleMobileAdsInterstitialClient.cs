using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface defines the platform-specific methods that need to be defined.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Contract each platform implements; create first, then load, and call ShowInterstitial
        /// only when IsLoaded returns true.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        /// <summary>
        /// The key is only used on Android.
        /// </summary>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
    };
} //namespace GoogleMobileAds.Common
