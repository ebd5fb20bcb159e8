namespace AudienceNetwork
{
    /// <summary>
    /// Callback of failing to load ad. 
    /// 
    /// The err message is indicating the failing reason.
    /// </summary>
    /// <param name="error">Error message</param>
    public delegate void FBNativeAdBridgeErrorCallback(string error);

    /// <summary>
    /// The internal variant carries the native ad's unique id along with the error.
    /// </summary>
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
}
