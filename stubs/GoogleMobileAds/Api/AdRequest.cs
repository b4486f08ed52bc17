// A plain stand-in for the Google Mobile Ads SDK's ad request and banner size: they carry nothing.
namespace GoogleMobileAds.Api {
    public class AdRequest {
        public class Builder {
            public AdRequest Build() {
                return new AdRequest();
            }
        }
    }

    public class AdSize {
        public static readonly AdSize Banner = new AdSize();
    }
}
