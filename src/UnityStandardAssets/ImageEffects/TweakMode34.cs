/*
 * Two settings modes, basic and complex, with fixed values.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1,
    }

    
}
