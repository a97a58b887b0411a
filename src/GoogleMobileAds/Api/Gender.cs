namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents additional information about the user for targeting purposes.
    /// Gender values should match values defined in com.google.android.gms.ads.AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender unknown means there is no additional gender information about the user.
        /// </summary>
        Unknown,

        /// <summary>
        /// User is male for gender targeting purposes.
        /// </summary>
        Male,

        /// <summary>
        /// User is female for gender targeting purposes.
        /// </summary>
        Female
    }
}
