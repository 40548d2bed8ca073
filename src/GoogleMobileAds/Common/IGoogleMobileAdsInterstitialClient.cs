namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Client of Google Mobile Ads interstitial that is responsible for
    /// creating, displaying and dynamically loading interstitial ad.
    /// </summary>
	internal interface IGoogleMobileAdsInterstitialClient
	{
        /// <summary>
        /// Creates an interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Dynamically load interstitial ad using the specified request
        /// </summary>
        /// <param name="request">Ad request containing targeting information.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Return if the ad is loaded
        /// </summary>
        /// <returns>True if the ad is loaded, otherwise return false</returns>
        bool IsLoaded();

        /// <summary>
        /// Show the interstitial
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Free all resource associated with the interstitial
        /// </summary>
        void DestroyInterstitial();

        /// <summary>
        /// Set IAP parameters, if set then when user clicks on an IAP ad, they
        /// get a IAP confirmation dialog
        /// </summary>
        /// <param name="listener">Optional IAP listener object provided by the user, if not null
        /// then the SKU parameter will be forwarded to this listener when the user
        /// confirms purchase to determine if the IAP is valid</param>
        /// <param name="androidPublicKey">Required Android public key used to
        /// verify that the put back activity is from the google play store.</param>
        void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
	}
}
