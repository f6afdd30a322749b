/// <summary>
/// Stage codes run in order. The 5.x values split stage 5 into the wifi choice, the time estimate
/// and the download in progress, so they are floats.
/// </summary>
public class AssetEvents{
    /// <summary>
    /// 下载ver.json主版本热更配置
    /// </summary>
    public const float E_1_Req_MainVersionFile = 1;
    /// <summary>
    /// 判断是否需要更新游戏包
    /// </summary>
    public const float E_2_Req_AppUpdateVersion = 2;
    /// <summary>
    /// 初始化v_solo语言
    /// </summary>
    public const float E_3_InitSoloLanguage = 3;
    /// <summary>
    /// 检查资源版本（主要是data和solo meta下载）
    /// </summary>
    public const float E_4_Req_AssetsMetaVersion = 4;
    /// <summary>
    /// 开始下载资源
    /// </summary>
    public const float E_5_Req_AssetsFile = 5;
    /// <summary>
    /// 开始下载资源->可以选择是否需要wifi
    /// </summary>
    public const float E_5_1_Req_AssetsFile = 5.1f;
    /// <summary>
    /// 开始下载资源->预计时间确认
    /// </summary>
    public const float E_5_2_Req_AssetsFile = 5.2f;
    /// <summary>
    /// 开始下载资源->更新中
    /// </summary>
    public const float E_5_3_Req_AssetsFile = 5.3f;
    /// <summary>
    /// 开始进入游戏
    /// </summary>
    public const float E_6_Req_EnterGameLogic = 6;
}
