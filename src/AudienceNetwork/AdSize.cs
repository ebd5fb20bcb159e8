namespace AudienceNetwork
{
    /// <summary>
    /// Size of the banner ad. Please use https://developers.facebook.com/docs/audience-network/banner/ as a reference.
    /// </summary>
    public enum AdSize
    {
        // The height of banner ad is 50.
        BANNER_HEIGHT_50,

        // The height of banner ad is 90.
        BANNER_HEIGHT_90,

        // The height of banner ad is 250.
        RECTANGLE_HEIGHT_250
    }
}
