using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the interface that any Google Mobile Ads Unity Interstitial Client must implement.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);
        void LoadAd(AdRequest request);
        /// <summary>
        /// Reports whether the requested ad has loaded and can be shown.
        /// </summary>
        bool IsLoaded();
        void ShowInterstitial();
        void DestroyInterstitial();
    }
}
