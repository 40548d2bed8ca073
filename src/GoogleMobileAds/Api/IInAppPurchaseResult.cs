namespace GoogleMobileAds.Api
{
	public interface IInAppPurchaseResult
	{
		// Tell the Play Store that the IAP is completed an the placed ad can be removed.
		void FinishPurchase();

		// Identifies purchased product
		string ProductId{ get; }
	}
}
