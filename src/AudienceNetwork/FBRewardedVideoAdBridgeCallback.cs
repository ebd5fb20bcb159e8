namespace AudienceNetwork
{
    /// <summary>
    /// Callback of successfully loading/displaying/completing ad.
    /// </summary>
    public delegate void FBRewardedVideoAdBridgeCallback();

    /// <summary>
    /// The internal variant carries the unique id of the rewarded video that fired.
    /// </summary>
    internal delegate void FBRewardedVideoAdBridgeExternalCallback(int uniqueId);
}
