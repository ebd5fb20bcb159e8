namespace AudienceNetwork
{
    /// <summary>
    /// Callback of successfully loading/displaying ad.
    /// </summary>
    public delegate void FBInterstitialAdBridgeCallback();

    /// <summary>
    /// The internal variant carries the unique id of the interstitial that fired.
    /// </summary>
    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);
}
