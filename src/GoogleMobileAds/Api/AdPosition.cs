namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Position of an AdView.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Ad placements relative to the screen edges.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
