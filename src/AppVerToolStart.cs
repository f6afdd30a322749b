/*
 * Works out the app's distribution channel and checks the app version against a minimum.
 * AppFullChannel takes the first non-empty value of its cache, the PlayerPrefs entry under
 * LocalTestChannel, the channel reported by the Android activity, and finally Channel_Test.
 * GetAppChannel keeps the part before the first '&', and IsChannel compares against that part.
 * Both results are cached in statics for the rest of the process, so a PlayerPrefs value written
 * after the first read is not picked up. IsLegalVersion compares Application.version with a dotted
 * threshold part by part.
 */
using UnityEngine;

public class AppVerToolStart
{
    /// <summary>
    /// PlayerPrefs key whose stored value overrides the channel reported by the package.
    /// </summary>
    private static readonly string LocalTestChannel = "LocalTestChannel";

    private static string m_AppChannel;

    public const string Channel_Test = "test";

    public const string Channel_iOS_Official = "ios";

    public const string Channel_vivo_union = "vivo_union";
    public const string Channel_huawei_union = "huawei_union";

    //---------------------------------------------------------------
    //windows下的渠道定义
    // 官方
    public const string Channel_Window_Official = "pc";
    // 空中派对
    public const string Channel_Window_SpaceParty = "pc_spaceparty";
    //饭堂
    public const string Channel_Window_FanTang = "pc_fantang";
    //斗鱼
    public const string Channel_Window_DouYu = "pc_douyu";
    //顺网
    public const string Channel_Window_ShunWang = "pc_shunwang";
    //4399
    public const string Channel_Window_4399 = "pc_4399";
    //---------------------------------------------------------------

    public const string Channel_migu = "migu";
    /// <summary>
    /// Native channel cache; it stays null off Android, which makes AppFullChannel fall back to
    /// Channel_Test.
    /// </summary>
    private static string m_Channel;

    private static string m_AppFullChannel;

    public static string AppFullChannel
    {
        get
        {
            if (!string.IsNullOrEmpty(m_AppFullChannel))
                return m_AppFullChannel;

            // 查看本地存储的channel id
            m_AppFullChannel = PlayerPrefs.GetString(LocalTestChannel);
            if (!string.IsNullOrEmpty(m_AppFullChannel))
                return m_AppFullChannel;

            m_AppFullChannel = GetChannel();
            if (string.IsNullOrEmpty(m_AppFullChannel))
            {
                m_AppFullChannel = Channel_Test;
            }

            return m_AppFullChannel;
        }
    }
    /// <summary>
    /// 判断是否是指定渠道，GetAppChannel()内容是"&"前面
    /// </summary>
    public static bool IsChannel(string channel)
    {
        // Ordinal, case-sensitive match; GetAppChannel never returns null or empty, and a null
        // argument simply yields false.
        return GetAppChannel().Equals(channel);
    }

    /// <summary>
    /// 游戏后台渠道定义，真正确定渠道
    /// 获取渠道号
    /// </summary>
    public static string GetAppChannel()
    {
        if (!string.IsNullOrEmpty(m_AppChannel))
            return m_AppChannel;

        // With no '&' the whole value is kept; e.g. "pc&abc" gives "pc", while "&abc" gives an
        // empty first part that becomes Channel_Test below.
        string[] channels = AppFullChannel.Split('&');
        if (channels.Length == 0)
        {
            m_AppChannel = string.Empty;
        }
        else
        {
            m_AppChannel = channels[0];
        }
        if (string.IsNullOrEmpty(m_AppChannel))
        {
            m_AppChannel = Channel_Test;
        }
        return m_AppChannel;
    }
    /// <summary>
    /// 本地包渠道号
    /// </summary>
    private static string GetChannel()
    {
        if (!string.IsNullOrEmpty(m_Channel))
            return m_Channel;
        // The native channel comes from the Android activity only; elsewhere there is none.
        if (Application.platform != RuntimePlatform.Android)
            return m_Channel;
        // JNI lookup of the current activity, whose Java method getChannelInfo supplies the
        // channel; no exception is caught here.
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        m_Channel = activity.Call<string>("getChannelInfo");
        return m_Channel;
    }

    public static string GetStartNRCChannel()
    {
        // Returns ScriptsStart.Channel as is, without going through the channel resolution above.
        return ScriptsStart.Channel;
    }

    //渠道合法版本判断
    public static bool IsLegalVersion(string legalOpenVer)
    {
        bool legalVersion = false;
        // Compares numerically, major then minor then the third part; e.g. app 1.31.0 against
        // 1.30.20 passes on the minor part, 1.30.19 fails on the third, and 1.30.20 passes because
        // the last step uses >=. Parts past the third are ignored.
        string[] legalOpenVerArray = legalOpenVer.Split('.');
        string[] appCurVerArray = Application.version.Split('.'); //当前应用程序的版本号
        // A threshold with fewer than three parts, or an app version with fewer parts than the
        // threshold, returns false; a non-numeric part that gets compared makes int.Parse throw
        // FormatException.
        if (appCurVerArray.Length >= legalOpenVerArray.Length && legalOpenVerArray.Length >= 3)
        {
            //比较大版本
            int legalNum = int.Parse(legalOpenVerArray[0]);
            int appCurVerNum = int.Parse(appCurVerArray[0]);
            if (appCurVerNum > legalNum)//appCurVerNum应用程序的版本号比对legalNum
            {
                //当前程序的大版本大于标记的合法大版本
                legalVersion = true;
            }
            else if (appCurVerNum == legalNum)
            {
                //当前程序的大版本等于标记的合法大版本，则再比较小版本
                legalNum = int.Parse(legalOpenVerArray[1]);
                appCurVerNum = int.Parse(appCurVerArray[1]);
                if (appCurVerNum > legalNum)
                {
                    //当前程序的小版本大于标记的合法小版本
                    legalVersion = true;
                }
                else if (appCurVerNum == legalNum)
                {
                    //当前程序的小版本等于标记的合法小版本，则再比较里程碑
                    legalNum = int.Parse(legalOpenVerArray[2]);
                    appCurVerNum = int.Parse(appCurVerArray[2]);
                    if (appCurVerNum >= legalNum)
                    {
                        //当前程序的里程碑大于标记的合法里程碑
                        legalVersion = true;
                    }
                }
            }
        }
        return legalVersion;
    }

    public static string GetAndroidSDKVersion()
    {
        try
        {
            // Reads Build.VERSION.RELEASE, the user-visible Android version string rather than the
            // API level; any failure is logged and yields an empty string, and the using block
            // releases the Java reference.
            using (AndroidJavaClass jc = new AndroidJavaClass("android.os.Build$VERSION"))
            {
                return jc.GetStatic<string>("RELEASE");
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(string.Format("GetAndroidSDKVersion error e:{0}", e));
            return string.Empty;
        }
    }
}
