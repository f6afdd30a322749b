/*
 * Lists the numeric event ids that reports are sent with, the app launch stages, and an interface
 * that supplies a report log url and device info. Every GameSendType value is given explicitly, so
 * reordering members keeps each id, while editing a number changes the id. WebLoaderStart sends
 * its download failures under CDNErr.
 */
using UnityEngine;

public enum GameSendType  
{
    Fps = 777,
    LostConnect = 798,
    Ping = 800,
    ConnectRoomErr = 801,
    SystemInfo = 802,
    WaiGua = 850,
    FirstStartGameTime  = 1001,
    MicCanUse = 1002,
    VoteUIMicUseTime = 1003,
    CharacterSelect = 1004,
    GuideSteps = 1005,
    OpenUI = 1006,
    GuideSkip = 1007,
    GuideEnd = 1008,
    GameStat = 1009,
    GuideInitAbility = 1010,
    AppStep = 1011,
    /// <summary>
    /// WebLoaderStart.ReportDownloadState sends every download failure report with this id.
    /// </summary>
    CDNErr = 1012,
    ResStep = 1013,
    GuidePlan = 1014,
    UdpLostCheck = 1015,
    InGameFailed = 1016,
    PayStep = 1017,
    GuideOldSteps = 1018,
    LoginTimeOut = 1019,
    CloseUI = 1021,
    AppLaunch = 1022,
    UIClick = 1024,
    NewUIClick = 10241,
    WatchAdVideo = 1025,
    GuideBranch = 1027,
    GuideTrigger = 1028,
    GraphicSetting = 1029,
    OpenAppBuyPush = 1030,
    ConnectAddrPortCheck = 1031,
    ShopStore = 1032,
    BuySuccess = 1033,
    PayOrderOk = 1034,
    PayOkToSend = 1035,
    ResDownload = 1036,
    SharePlatform = 1037,
    NewBieGuide = 1038,
    NewGuideSteps= 1039,
    MobAdsSteps = 1040,
    ApplovinAdsSteps = 1041,
    LoginAddrSwitch = 1042,
    ChangeTcp = 1048,
    IillgalReport = 1050,
    GetTokenErr = 1051,
    ProtectInit = 1052,
    ProtectInitResult = 1053,

    #region v2.0

    UploadInfo = 1101,
    UploadWarning = 1102,
    UploadError = 1103,
    GameLanguageMode = 1104
    #endregion
}

/// <summary>
/// Members take default values in order, from None as 0 to RealNameAuth as 14, so inserting one
/// renumbers every member after it.
/// </summary>
public enum AppLauchType
{
    None,
    StartLaunch,
    PlayVideo,
    CheckAppUpdate,
    TipsAppUpdate,
    CheckResVersion,
    StartUpdateRes,
    UpdateResFail,
    AppRestart,
    OpenLoginUI,
    StartLogin,
    GetRoleDetail,
    GetRoleDetailOK,
    LoginOK,
    RealNameAuth


}

public interface IReportParam
{
    string ReportLogUrl { get; }
    string DeviceInfo { get; }

    void ResetDeviceInfo();
}
