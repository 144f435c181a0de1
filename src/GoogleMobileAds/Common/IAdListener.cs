/*
 * Declares an internal interface of six notification methods, of which only FireAdFailedToLoad
 * takes an argument, a message string.
 */
namespace GoogleMobileAds.Common
{
    using UnityEngine;

    // AdListener implementation.
    internal interface IAdListener
    {
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
