using UnityEngine;

/// <summary>
/// Hands ads and exit to the Android activity, which receives the ADType as an int.
/// </summary>
public static class Will_ToAndroid
{
    public static void ShowAD()
    {
        Call(ADType.广告接口);
    }

    public static void ExitGame()
    {
        Call(ADType.退出接口);
    }

    public static void ShowVideoAD()
    {
        Call(ADType.广告视频接口);
    }

    static void Call(ADType type)
    {
        new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call("callAndroid", (int)type);
    }
}
