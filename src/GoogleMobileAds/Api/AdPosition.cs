namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the values used to specify the position of the ad.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top and Bottom place the ad centered horizontally at that screen edge.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }
}
