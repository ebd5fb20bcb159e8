namespace AudienceNetwork
{
    /// <summary>
    /// Callback of failing to load ad. 
    /// 
    /// The err message is indicating the failing reason.
    /// </summary>
    /// <param name="error">Error message</param>
    public delegate void FBAdViewBridgeErrorCallback(string error);

    /// <summary>
    /// The internal variant carries the ad view's unique id along with the error.
    /// </summary>
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
}
