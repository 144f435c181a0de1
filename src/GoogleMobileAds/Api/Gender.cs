namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a user gender provided to the Google Mobile Ads C# Plugin.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The gender is unknown.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// User identified as male.
        /// </summary>
        Male = 1,
        /// <summary>
        /// User identified as female.
        /// </summary>
        Female = 2
    }
}
