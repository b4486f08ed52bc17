/*
 * Creates and loads a bottom banner and an interstitial ad when the component starts, keeping both
 * in static fields so any script can show or hide them through the static methods without a
 * reference to this object. Those methods assume Start has already run.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Admob : MonoBehaviour {
    private static BannerView bannerView;
    private static InterstitialAd interstitial;
    private void RequestBanner() {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
    private void RequestInterstitial() {
        string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";
        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }
    public static void ShowInterstitial() {
        // If the interstitial has not finished loading, the call is silently skipped.
        if (interstitial.IsLoaded())
            interstitial.Show();
    }
    public static void ShowBanner() {
        bannerView.Show();
    }
    public static void HideBanner() {
        bannerView.Hide();
    }
    void Start() {
        RequestBanner();
        RequestInterstitial();
    }
}
