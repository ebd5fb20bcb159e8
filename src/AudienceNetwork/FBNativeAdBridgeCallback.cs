namespace AudienceNetwork
{
    /// <summary>
    /// Callback of successfully loading ad.
    /// </summary>
    public delegate void FBNativeAdBridgeCallback();

    /// <summary>
    /// The internal variant carries the unique id of the native ad that fired.
    /// </summary>
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
}
