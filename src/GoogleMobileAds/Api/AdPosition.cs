namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the positions of the banner view on the screen.
    /// </summary>
    public enum AdPosition
    {
	/// <summary>
        /// A constant for positioning the banner at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// A constant for positioning the banner at the bottom of the screen.
        /// </summary>
	Bottom,

        /// <summary>
        /// A constant for positioning the banner at the top left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// A constant for positioning the banner at the top right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// A constant for positioning the banner at the bottom left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// A constant for positioning the banner at the bottom right of the screen.
        /// </summary>
        BottomRight
    }
}
