/*
 * Internal hooks for raising ad lifecycle events: loaded, failed with a message, opened, closing,
 * closed and left application.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IAdListener
    {
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
} //namespace GoogleMobileAds.Common
