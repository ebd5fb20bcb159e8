namespace AudienceNetwork
{

    /// <summary>
    /// Callback of failing to load/display/complete ad. 
    /// 
    /// The err message is indicating the failing reason.
    /// </summary>
    /// <param name="error">Error message</param>
    public delegate void FBRewardedVideoAdBridgeErrorCallback(string error);

    /// <summary>
    /// The internal variant carries the rewarded video's unique id along with the error.
    /// </summary>
    internal delegate void FBRewardedVideoAdBridgeErrorExternalCallback(int uniqueId, string error);
}
