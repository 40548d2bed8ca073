/*
 * Internal callbacks that report a finished purchase and check a product SKU.
 */
namespace GoogleMobileAds.Common
{
	using System;
    using GoogleMobileAds.Api;

	internal interface IInAppPurchaseListener
	{
		void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);
		Boolean FireIsValidPurchase(string sku);
	}
}
