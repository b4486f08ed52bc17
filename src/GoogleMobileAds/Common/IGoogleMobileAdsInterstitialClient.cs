/*
 * Declares interstitial operations: create from an ad unit id, load a request, report whether it
 * is loaded, show, destroy, and accept a purchase listener with an Android public key.
 */
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();

        void SetInAppPurchaseParams(
            IInAppPurchaseListener listener, string androidPublicKey);
    }
}
