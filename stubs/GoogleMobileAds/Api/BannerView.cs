// A plain stand-in for the Google Mobile Ads SDK's banner: no network and no ad; showing or hiding it
// writes a line naming the ad unit.
using System;

namespace GoogleMobileAds.Api {
    public class BannerView {
        private readonly string adUnitId;
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) {
        }

        public void Show() {
            Console.WriteLine("banner " + adUnitId + " shown at " + position);
        }

        public void Hide() {
            Console.WriteLine("banner " + adUnitId + " hidden");
        }
    }
}
