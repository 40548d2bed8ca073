/*
 * Stand-in for the ad service's plugin API (not the ad service): the request, the banner size and the
 * two ad objects that Ads.cs and AdsScript.cs build; each ad hands its work to the stand-in client.
 */
namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        private IGoogleMobileAdsBannerClient client = new AdClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }
    }

    public class InterstitialAd
    {
        private IGoogleMobileAdsInterstitialClient client = new AdClient();

        public InterstitialAd(string adUnitId)
        {
            client.CreateInterstitialAd(adUnitId);
        }

        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        public bool IsLoaded()
        {
            return client.IsLoaded();
        }

        public void Show()
        {
            client.ShowInterstitial();
        }
    }
}
