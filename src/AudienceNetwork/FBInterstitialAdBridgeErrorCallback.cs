namespace AudienceNetwork
{
    /// <summary>
    /// Callback of failing to load/display ad. 
    /// 
    /// The err message is indicating the failing reason.
    /// </summary>
    /// <param name="error">Error message</param>
    public delegate void FBInterstitialAdBridgeErrorCallback(string error);

    /// <summary>
    /// The internal variant carries the interstitial's unique id along with the error.
    /// </summary>
    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
}
