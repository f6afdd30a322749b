/*
 * Configures Bugly crash reporting when its object awakes. It picks the iOS app ID by the static
 * isWorld flag, turns off debug mode, enables the exception handler and registers a callback that
 * adds device, screen, graphics, memory and Unity version details to reports.
 */
using System.Collections.Generic;
using UnityEngine;

//初始化Bugly账号
public class BuglyInitiator : MonoBehaviour
{
    private const string BuglyAppIDForAndroid = "YOUR_BUGLY_APP_ID_ANDROID";
    private const string BuglyAppIDForiOS_World = "YOUR_BUGLY_APP_ID_IOS_WORLD";
    private const string BuglyAppIDForiOS_China = "YOUR_BUGLY_APP_ID_IOS_CHINA";

    private static string BuglyAppIDForiOS = "YOUR_BUGLY_APP_ID_IOS";
    /// <summary>
    /// Read only in Awake, so it must be set before this component awakes to affect the chosen ID.
    /// </summary>
    public static bool isWorld = true;

    void Awake()
    {
        InitAppID();
        InitBuglySDK_Android();
    }
    void Start()
    {
    }

    void InitAppID()
    {
        if (isWorld)
            BuglyAppIDForiOS = BuglyAppIDForiOS_World;
        else
            BuglyAppIDForiOS = BuglyAppIDForiOS_China;
    }

    void InitBuglySDK_Android()
    {
        BuglyAgent.ConfigDebugMode(false); //Bugly调试模式
        BuglyAgent.EnableExceptionHandler(); //启用异常处理
        BuglyAgent.SetLogCallbackExtrasHandler(MyLogCallbackExtrasHandler); //记录Log信息
    }

    void InitBuglySDK_iOS()
    {
        //Debug模式，上线前注意关闭
        BuglyAgent.ConfigDebugMode(false);

        //接收日志回调，编辑器模式下会收到大量的堆栈不完整数据，真机表现没有这种问题
        BuglyAgent.RegisterLogCallback(CallbackDelegate.Instance.OnApplicationLogCallbackHandler);

        //初始化Bugly账户
        BuglyAgent.InitWithAppId(BuglyAppIDForAndroid);
        BuglyAgent.SetUserId("ANDROID");
        //启用崩溃上报
        BuglyAgent.EnableExceptionHandler();

        BuglyAgent.SetLogCallbackExtrasHandler(MyLogCallbackExtrasHandler); //记录Log信息
    }
    
    /// <summary>
    /// Builds a new dictionary on every call, so values such as the screen size reflect the moment
    /// of the call; Unity reports both memory sizes in megabytes.
    /// </summary>
    Dictionary<string, string> MyLogCallbackExtrasHandler()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>
        {
            { "ScreenSolution", string.Format("{0}x{1}", Screen.width, Screen.height) },
            { "deviceModel", SystemInfo.deviceModel },
            { "deviceName", SystemInfo.deviceName },
            { "deviceType", SystemInfo.deviceType.ToString() },
            { "deviceUId", SystemInfo.deviceUniqueIdentifier },
            { "gDId", string.Format("{0}", SystemInfo.graphicsDeviceID) },
            { "gDName", SystemInfo.graphicsDeviceName },
            { "gDVdr", SystemInfo.graphicsDeviceVendor },
            { "gDVer", SystemInfo.graphicsDeviceVersion },
            { "gDVdrID", string.Format("{0}", SystemInfo.graphicsDeviceVendorID) },
            { "graphicsMemorySize", string.Format("{0}", SystemInfo.graphicsMemorySize) },
            { "systemMemorySize", string.Format("{0}", SystemInfo.systemMemorySize) },
            { "UnityVersion", Application.unityVersion }
        };

        return dict;
    }
}
