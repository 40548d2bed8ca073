/*
 * Stand-in for the ad service's device client (not the ad service): no network. Loading makes the ad
 * loaded at once, a loaded banner shows by itself, and showing an ad says on standard output which
 * ad unit it shows.
 */
namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private string adUnitId;
        private AdPosition? bannerPosition;
        private bool loaded;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            bannerPosition = position;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            if (bannerPosition != null)
            {
                ShowBannerView();
            }
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void ShowBannerView()
        {
            Console.WriteLine("Banner ad " + adUnitId + " shown at " + bannerPosition);
        }

        public void HideBannerView()
        {
            Console.WriteLine("Banner ad " + adUnitId + " hidden");
        }

        public void DestroyBannerView()
        {
            loaded = false;
        }

        // A shown interstitial is used up.
        public void ShowInterstitial()
        {
            Console.WriteLine("Interstitial ad " + adUnitId + " shown");
            loaded = false;
        }

        public void DestroyInterstitial()
        {
            loaded = false;
        }

        public void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey)
        {
        }
    }
}
