namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines gender constants that are passed to the Google Mobile Ads SDK.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first value, so it is the default for an unset field.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
