namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positioning of a Banner view.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Explicit values keep the numbers fixed for code that passes them across platforms.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
