namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseHandler
	{
		// Public key used to verify that the IAP comes from the Play Store.
		string AndroidPublicKey { get; }

		// Called when an in app purchase finishes.
		void OnInAppPurchaseFinished(IInAppPurchaseResult result);

		bool IsValidPurchase(string sku);
	}
}
