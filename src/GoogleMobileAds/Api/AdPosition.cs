namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad positions.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ads will show at the top center of the screen.
        /// </summary>
        Top = 0,

        /// <summary>
        /// Ads will show at the bottom center of the screen.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Ads will show at the top left of the screen.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Ads will show at the top right of the screen.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Ads will show at the bottom left of the screen.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Ads will show at the bottom right of the screen.
        /// </summary>
        BottomRight = 5
    }
}
