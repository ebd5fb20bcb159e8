namespace AudienceNetwork
{
    /// <summary>
    /// Callback of successfully loading ad.
    /// </summary>
    public delegate void FBAdViewBridgeCallback();

    /// <summary>
    /// The internal variant carries the unique id of the ad view that fired.
    /// </summary>
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);
}
