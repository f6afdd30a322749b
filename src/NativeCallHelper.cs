/*
 * Wraps the Android activity through JNI behind a lazily created singleton. Init fetches
 * UnityPlayer.currentActivity once and creates a NativeCallback GameObject. Most methods then
 * forward to named Java methods on that activity, to read packaged files as text, copy them into
 * the sandbox, check or move asset bundles, quit or restart, open the store or an installer, and
 * read channel and resource-domain settings. Some calls are gated by IsLegalVersion thresholds
 * against Application.version, and on older builds they quit or return false instead.
 */
using System;
using System.IO;
using System.Text;
using Fennetro.Resource;
using UnityEngine;

public class NativeCallHelper
{
    static NativeCallHelper s_Instance;
    AndroidJavaClass m_AndroidJavaClass;
    AndroidJavaObject m_AndroidJavaObject;

    NativeCallback m_NativeCallback;

    BootLoaderHelper bootHelper;

    public static NativeCallHelper Instance
    {
        get {
            if (s_Instance == null)
            {
                s_Instance = new NativeCallHelper();
                // Init runs once, on the first Instance access, and creates a GameObject, so that
                // first access belongs on Unity's main thread.
                s_Instance.Init();
            }
            return s_Instance;
        }
    }

    void Init()
    {
        bootHelper = new BootLoaderHelper();

        m_AndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        m_AndroidJavaObject = null;
        if(m_AndroidJavaObject==null)
        {
            m_AndroidJavaObject = m_AndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
        }

        // A missing activity is only logged; later calls through it then throw
        // NullReferenceException, which only CallApplicationQuit catches.
        if (m_AndroidJavaObject == null)
        {
            UnityEngine.Debug.LogError("[NativeCallHelper] m_AndroidJavaObject == null");
        }
        GameObject callGo = new GameObject("NativeCallback");
        m_NativeCallback = callGo.AddComponent<NativeCallback>();
    }

    /// <summary>
    /// 检查文件是否在本地包streamingAssets目录下是否存在
    /// </summary>
    public bool CheckStreamVerExist(string filePath)
    {
        // On Android the relative path goes to the Java side, and a file counts as present only
        // when it yields at least one byte, so an empty file reads as absent; elsewhere the file
        // is checked under streamingAssetsPath.
        if (Application.platform == RuntimePlatform.Android)
        {
            byte[] bytes = AndroidLoadBytes(filePath);
            bool isExist = (bytes != null) && bytes.Length > 0;
            if (isExist)
            {
                UnityEngine.Debug.Log($"CheckStreamVerExist  filePath:{filePath} isExist :{isExist} bytes.Length:{bytes.Length}");
            }
            else
            {
                UnityEngine.Debug.Log($"CheckStreamVerExist  filePath:{filePath} isExist :{isExist} ");
            }
            return isExist;
        }
        return File.Exists(Path.Combine(Application.streamingAssetsPath, filePath));
    }

    /// <summary>
    /// 按期望路径读取文件的字节
    /// </summary>
    public byte[] LoadBytes(string filePath)
    {
        UnityEngine.Debug.Log("====== [NativeCallHelper] LoadBytes path:" + filePath);
        // Forwards to AndroidLoadBytes on every platform, with the path unchanged.
        return AndroidLoadBytes(filePath);
    }
    /// <summary>
    /// 读取本地包里file形式的资源
    /// </summary>
    public void ReadAndCopBytes(string filePath, bool bundlemd5)
    {
        string staticStoragePath = AssetDomain.Sandbox(filePath);
        string staticSourcePath = PlatformToolStart.PlatformString + "/" + filePath;

        string sandboxExportDir_new = "";
        string md5 = "";
        // E.g. filePath ui/a.bundle_u_abc123 yields md5 abc123 and a sandbox target cut at the
        // last _u_ of AssetDomain.Sandbox's result, while the source path keeps the suffix under
        // the PlatformToolStart.PlatformString folder.
        if (filePath.Contains("_u_"))
        {
            sandboxExportDir_new = staticStoragePath.Substring(0, staticStoragePath.LastIndexOf("_u_"));
            md5 = filePath.Substring(filePath.LastIndexOf("_u_") + 3);
        }

        else
            sandboxExportDir_new = staticStoragePath;

        // Directory.CreateDirectory also creates any absent parent folders.
        string dir = Path.GetDirectoryName(sandboxExportDir_new);

        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }

        // The packaged file goes to its sandbox path without the "_u_<md5>" suffix; the md5 is
        // appended to the copy when asked.
        File.WriteAllBytes(sandboxExportDir_new, LoadBytes_Native(staticSourcePath));
        // The md5 is written only when asked for and when the name carried a _u_ suffix.
        if (bundlemd5 && md5 != "")
            AssetsHelperInit.WriteBundleMd5(sandboxExportDir_new, md5);
    }


    /// <summary>
    /// 按期望路径读取文件的字节
    /// </summary>
    public byte[] LoadBytes_Native(string path)
    {
        UnityEngine.Debug.Log("====== [NativeCallHelper] LoadBytes path:" + path);
        // Same call as LoadBytes; the path is passed through without adding a platform folder.
        return AndroidLoadBytes(path);
    }


    /// <summary>
    /// 把apk中所有的assetbundle强移动外置存储路径下（内外区分）--很耗时，慎用
    /// </summary>
    public void MoveStreamAssetbundle()
    {
        // Both arguments are passed to the Java MoveStreamAssetbundle method as fixed values.
        string target = "android";
        string bundlePath = "/bundles";
        m_AndroidJavaObject.Call("MoveStreamAssetbundle", target, bundlePath);
    }


    /// <summary>
    /// assetbundle是否在本地磁盘存储路径下
    /// </summary>
    /// <param name="filePath">本地path</param>
    public bool CheckAssetExist(string filePath)
    {
        return m_AndroidJavaObject.Call<bool>("IsExistAssetbundle", filePath);
    }


    /// <summary>
    /// 退出游戏
    /// </summary>
    public void CallApplicationQuit()
    {
        try
        {
            // Any failure, including an absent activity, is logged and falls back to
            // Application.Quit.
            m_AndroidJavaObject.Call("applicationQuit");
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("[NativeCallHelper] CallApplicationQuit e:" + e);
            Application.Quit();
        }
    }

    /// <summary>
    /// 获取平台后缀
    /// </summary>
    public string GetCPUABI()
    {
        return m_AndroidJavaObject.Call<string>("getCPUABI");
    }

    /// <summary>
    /// 获取游戏渠道名称
    /// </summary>
    public string GetChannel()
    {
        string channelname = m_AndroidJavaObject.Call<string>("getChannelInfo");
        // A null from Java becomes an empty string, so callers never get null.
        if (channelname == null)
            channelname = "";
        return channelname;
    }

    //获取原生层返回的net和res字段
    public void GetResDomain()
    {
        // Expects "net|res", e.g. "in|2" sets Net to In and Res to 2; without a '|' the parts[1]
        // access throws, and a non-numeric part leaves Res at 0.
        string resstr = m_AndroidJavaObject.Call<string>("GetResDomain");
        Debug.Log("====== [NativeCallHelper] GetResDomain :" + resstr);
        string[] parts = resstr.Split('|');
        string net = parts[0];
        int.TryParse(parts[1], out int res);

        // Case-sensitive substring test, so any net part containing in, such as inner, selects In;
        // everything else, including IN, selects Out.
        if (net.Contains("in"))
            AssetDomainDefine.domainType.Net = ResNetType.In;
        else
            AssetDomainDefine.domainType.Net = ResNetType.Out;
        AssetDomainDefine.domainType.Res = res;
        Debug.Log(string.Format("====  StartUnity  net: {0} resNum: {1}", AssetDomainDefine.domainType.Net, AssetDomainDefine.domainType.Res));
    }

    /// <summary>
    /// 安装游戏
    /// </summary>
    public void InstallAPKNative(string apkURL)
    {
        m_AndroidJavaObject.Call("installAPKNative", apkURL);
    }

    /// <summary>
    /// 跳转应用市场
    /// </summary>
    public void JumpAppStore(string apkURL)
    {
        m_AndroidJavaObject.Call("jumpAppStore", apkURL);
    }

    /// <summary>
    /// 重启应用
    /// </summary>
    public void FlashToRestartApp()
    {
        // Builds below 1.30.20, e.g. 1.29.5, quit through CallApplicationQuit instead of
        // restarting.
        if (!IsLegalVersion("1.30.20"))
        {
            CallApplicationQuit();
            return;
        }
        m_AndroidJavaObject.Call("flashToRestartApp");
    }

    //版本合法性问题
    public bool IsLegalVersion(string legalOpenVer)
    {
        // Same numeric comparison as AppVerToolStart.IsLegalVersion; e.g. against 1.65.19, app
        // 1.65.100 passes since 100 >= 19 as integers, while 1.65.2 fails.
        bool legalVersion = false;
        string[] legalOpenVerArray = legalOpenVer.Split('.');
        string[] appCurVerArray = Application.version.Split('.'); //应用程序的版本
        if (appCurVerArray.Length >= legalOpenVerArray.Length && legalOpenVerArray.Length >= 3)
        {
            //比较大版本
            int legalNum = int.Parse(legalOpenVerArray[0]);
            int appCurVerNum = int.Parse(appCurVerArray[0]);
            if (appCurVerNum > legalNum)
            {
                //大版本大于标记版本
                legalVersion = true;
            }
            else if (appCurVerNum == legalNum)
            {
                //当大版本相同时，比较小版本
                legalNum = int.Parse(legalOpenVerArray[1]);
                appCurVerNum = int.Parse(appCurVerArray[1]);
                if (appCurVerNum > legalNum)
                {
                    //小版本大于标记版本
                    legalVersion = true;
                }
                else if (appCurVerNum == legalNum)
                {
                    //当小版本相同时，比较里程碑
                    legalNum = int.Parse(legalOpenVerArray[2]);
                    appCurVerNum = int.Parse(appCurVerArray[2]);
                    if (appCurVerNum >= legalNum)
                    {
                        //里程碑大于标记版本
                        legalVersion = true;
                    }
                }
            }
        }
        return legalVersion;
    }

    /// <summary>
    /// Cache for IsNewResVersion: -1 means not yet computed, 1 means true and 0 means false;
    /// Application.version does not change during a run, so one check suffices.
    /// </summary>
    int isNewResVersion = -1;
    /// <summary>
    /// 判断应用程序是否是新资源版本号
    /// </summary>
    public bool IsNewResVersion()
    {
        if (isNewResVersion == -1)
            isNewResVersion = IsLegalVersion("1.65.19") ? 1 : 0;
        return isNewResVersion > 0;
    }
    /// <summary>
    /// 获取是否静默安装状态
    /// </summary>
    public bool IsInstalledLaunch()
    {
        // Builds below 1.39.7 return false without calling Java.
        if (IsLegalVersion("1.39.7") == false)
            return false;
        return m_AndroidJavaObject.Call<bool>("isInstalledLaunch");
    }
    /// <summary>
    /// 通过原生接口读取包内文件文本，并转为UTF8字节
    /// </summary>
    /// <param name="path">此路径为实际存储路径的相对路径</param>
    public byte[] AndroidLoadBytes(string path)
    {
        UnityEngine.Debug.Log("====== [NativeCallHelper] AndroidLoadBytes path:" + path);
        // The Java side returns the file as a string, which is re-encoded as UTF-8; a null string
        // makes GetBytes throw ArgumentNullException rather than return null.
        string text = m_AndroidJavaObject.Call<string>("LoadAssetbundleText", path);
        return Encoding.UTF8.GetBytes(text);
    }
    public void AndroidMoveStreamAssetbundle()
    {
        string target = "android";
        string bundlePath = "/bundles";
        // Same Java call and arguments as MoveStreamAssetbundle.
        m_AndroidJavaObject.Call("MoveStreamAssetbundle", target, bundlePath);
    }
    public bool AndroidCheckAssetExist(string filePath)
    {
        // Same Java call as CheckAssetExist.
        return m_AndroidJavaObject.Call<bool>("IsExistAssetbundle", filePath);
    }
}
