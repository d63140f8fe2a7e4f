namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad format.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The only native ad format listed.
        /// </summary>
        CustomTemplate
    }
}
