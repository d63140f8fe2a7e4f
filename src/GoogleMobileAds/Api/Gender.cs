namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Values for gender information.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Listed first, so it is the default (zero) value.
        /// </summary>
        Unknown,
        Male,
        Female,
    }
}
