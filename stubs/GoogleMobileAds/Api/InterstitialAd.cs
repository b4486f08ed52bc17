// A plain stand-in for the Google Mobile Ads SDK's interstitial: no network and no ad; it counts as
// loaded once LoadAd has run, and showing it writes a line naming the ad unit.
using System;

namespace GoogleMobileAds.Api {
    public class InterstitialAd {
        private readonly string adUnitId;
        private bool loaded;

        public InterstitialAd(string adUnitId) {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) {
            loaded = true;
        }

        public bool IsLoaded() {
            return loaded;
        }

        public void Show() {
            Console.WriteLine("interstitial " + adUnitId + " shown");
        }
    }
}
