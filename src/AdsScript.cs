/*
 * Keeps a full-screen interstitial ad ready across scenes: the object survives scene loads,
 * destroys itself when more than one "ads"-tagged object exists, and otherwise loads an
 * interstitial for showInter to display.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdsScript : MonoBehaviour {
    public InterstitialAd interstitial;
    public float timeNow;
    public float timeToShow = 90f;

    void Start () {
        DontDestroyOnLoad (this.gameObject);
        GameObject[] objs = GameObject.FindGameObjectsWithTag ("ads");
        if (objs.Length > 1) {
            Destroy (this.gameObject);
        } else {
            RequestInterstitial ();
        }
	
    }
	
    void Update () {
    }

    public void showInter () {
        if (this.interstitial.IsLoaded ()) {
            this.interstitial.Show ();
            // A shown interstitial is replaced by a freshly requested one; if none has loaded yet,
            // the whole call does nothing.
            this.RequestInterstitial ();
        }
    }

    private void RequestInterstitial () {
        string adUnit = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
        this.interstitial = new InterstitialAd (adUnit);
        AdRequest request = new AdRequest.Builder ().Build ();
        this.interstitial.LoadAd (request);
    }
}
