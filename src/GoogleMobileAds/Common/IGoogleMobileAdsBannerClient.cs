using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Defines the interface that any Google Mobile Ads Unity Banner Client must implement.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// The other members act on the view this creates, at the given size and screen position.
        /// </summary>
        void CreateBannerView(string adUnitId,
                              AdSize adSize,
                              AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
