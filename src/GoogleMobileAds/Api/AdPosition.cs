namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the desired position of a banner ad in the view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top or bottom edge of the screen for a banner.
        /// </summary>
        Top,
        Bottom
    }
}
