namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Ad Description Language (ADL) gender value for use in network extras.
    /// </summary>
    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
