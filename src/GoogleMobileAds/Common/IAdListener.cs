namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Ad listener interface that is responsible for all ad level events like
    /// OnAdLoaded
    /// </summary>
	internal interface IAdListener
	{
		// Called when an ad is successfully involked
		void FireAdLoaded();

		// Called when an ad fails to load
		void FireAdFailedToLoad(string message);

		// Called when an ad opens
		void FireAdOpened();

		// Called when an ad is about to be closed
		void FireAdClosing();

		// Called when an ad is closed
		void FireAdClosed();

		// Called when an ad occurs that causes the app to go to background
		void FireAdLeftApplication();
	}
}
