namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents possible positions to display a banner ad.
    /// </summary>
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
