namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;
    /// <summary>
    /// Client of Google Mobile Ads Banner that is responsible for creating and
    /// controlling a banner view
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
	{
        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">Ad unit identifier.</param>
        /// <param name="adSize">Ad size.</param>
        /// <param name="position">Ad position.</param>
        void CreateBannerView(string adUnitId, AdSize adSize,
								AdPosition position);

        /// <summary>
        /// Dynamically load ad using the specified request.
        /// </summary>
        /// <param name="request">Ad request containing targeting information.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Show the banner view
        /// </summary>
		void ShowBannerView();

        /// <summary>
        /// Hide the banner view
        /// </summary>
		void HideBannerView();

        /// <summary>
        /// Free all resource associated with the banner view
        /// </summary>
		void DestroyBannerView();
	}
}
