/*
 * Internal enum that separates the two native ad kinds, plain and banner.
 */
namespace AudienceNetwork
{
    internal enum NativeAdType
    {
        NativeAd,
        NativeBannerAd
    }
}
