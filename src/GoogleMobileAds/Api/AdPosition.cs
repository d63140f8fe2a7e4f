namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A position on the screen where an ad can be placed or is positioned.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Anchors for placing a banner against the screen edges.
        /// </summary>
        Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center
    }
}
