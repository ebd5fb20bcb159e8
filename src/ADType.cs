/// <summary>
/// 
/// 广告类型定义
/// 
/// 0 广告接口
/// 1 退出接口
/// 2 广告视频接口
/// 
/// </summary>
public enum ADType
{
    /// <summary>
    /// Explicit numbers fix each type's integer value for callers.
    /// </summary>
    广告接口 = 0,
    退出接口 = 1,
    广告视频接口 = 2
}
