namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is the first value and so the default.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
