namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Screen anchor passed to CreateBannerView; each value names an edge or corner for the banner.
    /// </summary>
    public enum AdPosition
    {
        // Positions the ad on the top edge of the screen.
        Top,
        // Positions the ad on the bottom edge of the screen.
        Bottom,
        // Positions the ad on the top-left corner of the screen.
        TopLeft,
        // Positions the ad on the top-right corner of the screen.
        TopRight,
        // Positions the ad on the bottom-left corner of the screen.
        BottomLeft,
        // Positions the ad on the bottom-right corner of the screen.
        BottomRight,
    }
}
