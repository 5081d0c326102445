namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants for specifying user gender when making an AdRequest.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Constant for unknown gender, used as a default value when no gender is specified on an
        /// AdRequest.
        /// </summary>
        Unknown,

        /// <summary>
        /// Constant for male gender, used when making an AdRequest with Gender set to male.
        /// </summary>
        Male,

        /// <summary>
        /// Constant for female gender, used when making an AdRequest with Gender set to female.
        /// </summary>
        Female
    }
}
