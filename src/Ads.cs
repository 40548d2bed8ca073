/*
 * Shows a standard bottom banner ad: on start the object destroys itself when more than one object
 * carries the "ads" tag, otherwise it builds a plain request and loads the banner.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour {
    void Start () {
        GameObject[] objs = GameObject.FindGameObjectsWithTag ("ads");
        if (objs.Length > 1) {
            Destroy (this.gameObject);
        } else {
            RequestBanner ();
        }
    }
	
    void Update () {
	
    }

    private void RequestBanner () {
        string adUnit = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
        BannerView banner = new BannerView (adUnit, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder ().Build ();
        banner.LoadAd (request);
    }
}
