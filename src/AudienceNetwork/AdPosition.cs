namespace AudienceNetwork
{
    /// <summary>
    /// Position of the ad on UI.
    /// </summary>
    public enum AdPosition
    {
        // Custom
        CUSTOM,

        // Top of screen
        TOP,

        // Below of screen
        BOTTOM
    }
}
