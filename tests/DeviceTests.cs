/*
 * These tests drive the engine's device-facing code against a fake activity that records each
 * native call as a string in its calls list. The code under test covers the update prompt, channel
 * lookup, version checks, the device ID, bridge calls, crash-report extras and the network type.
 * Field initializers snapshot every static the tests change. The constructor then installs the
 * fake activity and a fresh domain type and drops cached statics. Dispose writes the snapshot back
 * and drops caches again, so each test starts from the same state.
 */
using System;
using System.IO;
using System.Text;
using com.unity3d.player;
using Fennetro.Resource;
using UnityEngine;
using Xunit;

public class DeviceTests : EngineTest
{
    readonly UnityPlayerActivity m_OldActivity = UnityPlayer.currentActivity;
    readonly AssetDomainDefine.DomainType m_OldDomain = AssetDomainDefine.domainType;
    readonly string m_Version = Application.version, m_DeviceId = SystemInfo.deviceUniqueIdentifier,
        m_Cpu = SystemInfo.processorType, m_Model = SystemInfo.deviceModel, m_Release = android.os.Build.VERSION.RELEASE;
    readonly RuntimePlatform m_Platform = Application.platform;
    readonly SystemLanguage m_Language = Application.systemLanguage;
    readonly NetworkReachability m_Reach = Application.internetReachability;
    readonly int m_Width = Screen.width, m_Height = Screen.height, m_Memory = SystemInfo.systemMemorySize;
    readonly bool m_World = Startup.isWorld;
    /// <summary>
    /// The fake device: tests set its channelInfo, availMemory, resDomain, cpuAbi and
    /// installedLaunch, and read its calls list.
    /// </summary>
    readonly UnityPlayerActivity Device = new UnityPlayerActivity();

    public DeviceTests()
    {
        UnityPlayer.currentActivity = Device;
        AssetDomainDefine.domainType = new AssetDomainDefine.DomainType();
        // Without this, a channel, device ID or singleton cached by an earlier test would leak
        // into this one.
        ResetCaches();
    }

    public override void Dispose()
    {
        UnityPlayer.currentActivity = m_OldActivity;
        AssetDomainDefine.domainType = m_OldDomain;
        Application.version = m_Version;
        Application.platform = m_Platform;
        Application.systemLanguage = m_Language;
        Application.internetReachability = m_Reach;
        // Only the quit test sets this flag, so it is reset to false rather than snapshotted.
        Application.quitRequested = false;
        SystemInfo.deviceUniqueIdentifier = m_DeviceId;
        SystemInfo.processorType = m_Cpu;
        SystemInfo.deviceModel = m_Model;
        SystemInfo.systemMemorySize = m_Memory;
        android.os.Build.VERSION.RELEASE = m_Release;
        Screen.width = m_Width;
        Screen.height = m_Height;
        Startup.isWorld = m_World;
        // Caches are dropped after the statics are restored, so nothing computed from test values
        // outlives the test.
        ResetCaches();
        base.Dispose();
    }

    /// <summary>
    /// Nulls the cached channel strings, device ID, helper and prompt singletons, and the prompt
    /// callback, so the next access recomputes them. PlayerPrefs is wiped because the stored test
    /// channel and login key are read from it before any device value. Recorded calls are cleared
    /// too.
    /// </summary>
    void ResetCaches()
    {
        foreach (var f in new[] { "m_AppFullChannel", "m_AppChannel", "m_Channel" }) SetStatic(typeof(AppVerToolStart), f, null);
        SetStatic(typeof(MobileInfo), "_diviceInfo", null);
        SetStatic(typeof(NativeCallHelper), "s_Instance", null);
        SetStatic(typeof(AppUpdateUI), "s_instance", null);
        SetStatic(typeof(AppUpdateUI), "onCallBack", null);
        PlayerPrefs.DeleteAll();
        BuglyAgent.Reset();
        Device.calls.Clear();
    }

    /// <summary>
    /// Writes a file under the streaming assets folder, creating its parent folders first, since
    /// paths such as "android/ui/a.ab_u_f0e1" nest.
    /// </summary>
    void Streaming(string path, string text)
    {
        string full = Path.Combine(Application.streamingAssetsPath, path);
        Directory.CreateDirectory(Path.GetDirectoryName(full));
        File.WriteAllText(full, text);
    }

    [Fact]
    public void UpdatePromptFillsViewOpensStoreAndCloses()
    {
        Startup startup = Boot();
        int closed = 0;
        AppUpdateUI.Show(false, "New version", "a b\\nc", "s t", "market://x", () => closed++);
        AppUpdateUI ui = AppUpdateUI.Instance;

        Assert.NotNull(ui);
        Assert.Same(startup.TopSystemTip, ui.transform.parent);
        Assert.Equal("New version", ui.msgTitleText.text);
        Assert.Equal("a b\\nc", ui.msgContentText.text);
        Assert.Equal("s t", ui.msgSubContentText.text);
        Assert.Equal("Update", ui.sureText.text);
        Assert.Equal("Start Game", ui.exitText.text);
        Assert.True(ui.exitButton.gameObject.activeSelf);

        // The update button opens the store with the given URL, runs the callback once and removes
        // the prompt; Frames(1) lets the destruction take effect before the checks.
        ui.sureButton.onClick.Invoke();
        Frames(1);
        Assert.Contains("jumpAppStore(market://x)", Device.calls);
        Assert.Equal(1, closed);
        // Unity's overloaded == reports a destroyed object as null, which is why this test uses ==
        // rather than Assert.Null.
        Assert.True(ui == null);
        Assert.Equal(0, startup.TopSystemTip.childCount);

        // A new Show after the first prompt closed builds a fresh instance; its exit button runs
        // the callback (1 + 10 = 11) without opening the store.
        AppUpdateUI.Show(false, "Again", "c", "d", "market://y", () => closed += 10);
        AppUpdateUI second = AppUpdateUI.Instance;
        Assert.True(second != null);
        Assert.Equal("Again", second.msgTitleText.text);
        second.exitButton.onClick.Invoke();
        Assert.Equal(11, closed);
        Assert.True(second == null);
        Assert.DoesNotContain("jumpAppStore(market://y)", Device.calls);
    }

    [Fact]
    public void ForcedChinesePromptHidesExitAndStaysOpen()
    {
        Startup startup = Boot();
        // Sets the conditions under which the text below is expected in Chinese form.
        Startup.isWorld = false;
        Application.systemLanguage = SystemLanguage.ChineseSimplified;
        bool closed = false;
        AppUpdateUI.Show(true, "标题", "a b\\nc", "x y", "market://z", () => closed = true);
        AppUpdateUI ui = AppUpdateUI.Instance;

        // In this case each space becomes U+3000 and the literal backslash-n becomes a real
        // newline.
        Assert.Equal("a\u3000b\nc", ui.msgContentText.text);
        Assert.Equal("x\u3000y", ui.msgSubContentText.text);
        Assert.Equal("更新", ui.sureText.text);
        Assert.Equal("开始游戏", ui.exitText.text);
        Assert.False(ui.exitButton.gameObject.activeSelf);

        // On a forced prompt both clicks still open the store, yet the callback never runs and the
        // prompt stays under TopSystemTip after a frame.
        ui.sureButton.onClick.Invoke();
        ui.exitButton.onClick.Invoke();
        Frames(1);
        Assert.Contains("jumpAppStore(market://z)", Device.calls);
        Assert.False(closed);
        Assert.True(ui != null);
        Assert.Equal(1, startup.TopSystemTip.childCount);
    }

    [Fact]
    public void AppChannelPrefersStoredThenDeviceThenTest()
    {
        // The device value holds a part after '&': GetAppChannel and IsChannel use only the text
        // before it, while AppFullChannel keeps the whole string.
        Device.channelInfo = "huawei_union&sub";
        Assert.Equal("huawei_union", AppVerToolStart.GetAppChannel());
        Assert.Equal("huawei_union&sub", AppVerToolStart.AppFullChannel);
        Assert.True(AppVerToolStart.IsChannel(AppVerToolStart.Channel_huawei_union));
        Assert.False(AppVerToolStart.IsChannel("huawei_union&sub"));
        Assert.Equal("huawei_union", AppVerToolStart.GetStartNRCChannel());

        ResetCaches();
        // A stored LocalTestChannel wins, and the device is not asked at all.
        PlayerPrefs.SetString("LocalTestChannel", "vivo_union&t");
        Assert.Equal("vivo_union", AppVerToolStart.GetAppChannel());
        Assert.DoesNotContain("getChannelInfo()", Device.calls);

        ResetCaches();
        // With no device channel the lookup still asks the device, then falls back to "test".
        Device.channelInfo = null;
        Assert.Equal("test", AppVerToolStart.GetAppChannel());
        Assert.Contains("getChannelInfo()", Device.calls);

        // A PC build has no Android bridge to ask.
        ResetCaches();
        Application.platform = RuntimePlatform.WindowsPlayer;
        Assert.Equal("test", AppVerToolStart.GetAppChannel());
    }

    [Fact]
    public void LegalVersionComparesMajorMinorMilestone()
    {
        Application.version = "1.30.20";
        Assert.True(AppVerToolStart.IsLegalVersion("0.99.99"));
        Assert.False(AppVerToolStart.IsLegalVersion("2.0.0"));
        Assert.True(AppVerToolStart.IsLegalVersion("1.29.99"));
        Assert.False(AppVerToolStart.IsLegalVersion("1.31.0"));
        Assert.True(AppVerToolStart.IsLegalVersion("1.30.20"));
        Assert.False(AppVerToolStart.IsLegalVersion("1.30.21"));
        Assert.False(AppVerToolStart.IsLegalVersion("1.30"));
        Application.version = "1.30";
        Assert.False(AppVerToolStart.IsLegalVersion("1.0.0"));

        // The SDK version is returned exactly as the RELEASE string.
        android.os.Build.VERSION.RELEASE = "12";
        Assert.Equal("12", AppVerToolStart.GetAndroidSDKVersion());
    }

    [Fact]
    public void DeviceIdIsStoredParsedOrRandom()
    {
        // A JSON identifier yields its "id" field, which is also stored under LoginClientKey.
        SystemInfo.deviceUniqueIdentifier = "{\"a\":\"1\",\"id\":\"XYZ\"}";
        Assert.Equal("XYZ", MobileInfo.getDeviceInfo());
        Assert.Equal("XYZ", PlayerPrefs.GetString(MobileInfo.LoginClientKey));

        ResetCaches();
        // A stored login key wins over anything the device reports.
        PlayerPrefs.SetString(MobileInfo.LoginClientKey, "kept");
        Assert.Equal("kept", MobileInfo.diviceInfo);

        ResetCaches();
        // A plain identifier on an x86 processor, or an empty one, yields a generated ID starting
        // with "QQPD".
        SystemInfo.deviceUniqueIdentifier = "plain-id";
        SystemInfo.processorType = "Intel x86";
        Assert.StartsWith("QQPD", MobileInfo.diviceInfo);

        ResetCaches();
        SystemInfo.processorType = "ARM64";
        SystemInfo.deviceUniqueIdentifier = "";
        Assert.StartsWith("QQPD", MobileInfo.diviceInfo);

        // Each of these listed identifiers also yields a generated ID, and that ID is stored under
        // LoginClientKey.
        foreach (string shared in new[] { "1e4a1b03d1b6cd8a174a826f76e009f4", "da74407413c3d3a89ee77309d47d8f4c" })
        {
            ResetCaches();
            SystemInfo.deviceUniqueIdentifier = shared;
            string id = MobileInfo.diviceInfo;
            Assert.StartsWith("QQPD", id);
            Assert.Equal(id, PlayerPrefs.GetString(MobileInfo.LoginClientKey));
        }
    }

    [Fact]
    public void AvailMemoryInMegabytes()
    {
        // 3 × 1024³ + 5 bytes reports 3072 MB: dividing by 1024² drops the extra 5 bytes.
        Device.availMemory = 3L * 1024 * 1024 * 1024 + 5;
        Assert.Equal(3072, MobileInfo.GetAvailMemory());
        // Without an activity the helper returns 0.
        UnityPlayer.currentActivity = null;
        Assert.Equal(0, MobileInfo.GetAvailMemory());
    }

    [Fact]
    public void NativeCallsReachTheDevice()
    {
        NativeCallHelper native = NativeCallHelper.Instance;
        // The domain string splits at '|' into the network kind and the resource number.
        Device.resDomain = "in|2";
        native.GetResDomain();
        Assert.Equal(ResNetType.In, AssetDomainDefine.domainType.Net);
        Assert.Equal(2, AssetDomainDefine.domainType.Res);
        Device.resDomain = "out|1";
        native.GetResDomain();
        Assert.Equal(ResNetType.Out, AssetDomainDefine.domainType.Net);
        Assert.Equal(1, AssetDomainDefine.domainType.Res);

        // Unlike GetAppChannel, GetChannel gives an empty string, not "test", when the device has
        // no channel.
        Assert.Equal("", native.GetChannel());
        Device.channelInfo = "migu";
        Assert.Equal("migu", native.GetChannel());
        Device.cpuAbi = "armeabi-v7a";
        Assert.Equal("armeabi-v7a", native.GetCPUABI());

        Streaming("android/a.ab", "bundle");
        Assert.True(native.CheckAssetExist("android/a.ab"));
        Assert.False(native.CheckAssetExist("android/b.ab"));
        Assert.Equal(Encoding.UTF8.GetBytes("bundle"), native.LoadBytes("android/a.ab"));

        native.InstallAPKNative("http://x/a.apk");
        native.JumpAppStore("market://a");
        native.MoveStreamAssetbundle();
        native.CallApplicationQuit();
        // The last four recorded calls must come in this order; MoveStreamAssetbundle passes
        // "android" and "/bundles" as its arguments.
        Assert.Equal(new[] { "installAPKNative(http://x/a.apk)", "jumpAppStore(market://a)",
            "MoveStreamAssetbundle(android, /bundles)", "applicationQuit()" }, Device.calls.GetRange(Device.calls.Count - 4, 4));
    }

    [Fact]
    public void StreamVerExistsThroughDeviceOnAndroidElseOnDisk()
    {
        Streaming("ver.json", "{\"ver\":1}");
        Streaming("empty.json", "");
        NativeCallHelper native = NativeCallHelper.Instance;
        // On the default platform the version file is read through the device, and an empty file
        // counts as absent.
        Assert.True(native.CheckStreamVerExist("ver.json"));
        Assert.False(native.CheckStreamVerExist("empty.json"));
        Assert.Contains("LoadAssetbundleText(ver.json)", Device.calls);

        Device.calls.Clear();
        // On the Windows editor the check reads the disk directly and makes no device call.
        Application.platform = RuntimePlatform.WindowsEditor;
        Assert.True(native.CheckStreamVerExist("ver.json"));
        Assert.False(native.CheckStreamVerExist("missing.json"));
        Assert.Empty(Device.calls);
    }

    [Fact]
    public void VersionGatedCalls()
    {
        // At 1.30.20 or later the device restarts the app; at 1.30.19 the helper quits instead.
        Application.version = "1.30.20";
        NativeCallHelper.Instance.FlashToRestartApp();
        Assert.Equal(new[] { "flashToRestartApp()" }, Device.calls);

        Device.calls.Clear();
        Application.version = "1.30.19";
        NativeCallHelper.Instance.FlashToRestartApp();
        Assert.Equal(new[] { "applicationQuit()" }, Device.calls);

        Device.calls.Clear();
        Device.installedLaunch = true;
        Application.version = "1.39.6";
        // Below 1.39.7 IsInstalledLaunch answers false without asking the device.
        Assert.False(NativeCallHelper.Instance.IsInstalledLaunch());
        Assert.Empty(Device.calls);
        Application.version = "1.39.7";
        Assert.True(NativeCallHelper.Instance.IsInstalledLaunch());

        Assert.False(NativeCallHelper.Instance.IsNewResVersion());
        Application.version = "1.65.19";
        // The answer does not change when the version changes; only ResetCaches, which drops the
        // helper instance and PlayerPrefs, lets 1.65.19 give true.
        Assert.False(NativeCallHelper.Instance.IsNewResVersion());
        ResetCaches();
        Assert.True(NativeCallHelper.Instance.IsNewResVersion());
    }

    [Fact]
    public void QuitFallsBackToApplicationQuitWithoutActivity()
    {
        // With no activity, quitting goes through Application.Quit, seen here as quitRequested.
        UnityPlayer.currentActivity = null;
        NativeCallHelper.Instance.CallApplicationQuit();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void ReadAndCopBytesCopiesPackagedFileWithoutMd5Suffix()
    {
        // Packaged names carry a "_u_" suffix; the sandbox copy is written without it.
        Streaming("android/ui/a.ab_u_f0e1", "AB");
        Streaming("android/ui/b.ab_u_c2d3", "BB");
        Streaming("android/code/c.bytes", "CC");
        NativeCallHelper native = NativeCallHelper.Instance;

        // With true, the text after "_u_" is appended to the copied bytes ("AB" becomes "ABf0e1");
        // with false only the file's bytes are written.
        native.ReadAndCopBytes("ui/a.ab_u_f0e1", true);
        native.ReadAndCopBytes("ui/b.ab_u_c2d3", false);
        native.ReadAndCopBytes("code/c.bytes", true);

        Assert.Equal("ABf0e1", File.ReadAllText(AssetDomain.Sandbox("ui/a.ab")));
        Assert.Equal("BB", File.ReadAllText(AssetDomain.Sandbox("ui/b.ab")));
        Assert.Equal("CC", File.ReadAllText(AssetDomain.Sandbox("code/c.bytes")));
        Assert.False(File.Exists(AssetDomain.Sandbox("ui/a.ab_u_f0e1")));
        // The source is read through the device, under the "android/" prefix.
        Assert.Contains("LoadAssetbundleText(android/ui/a.ab_u_f0e1)", Device.calls);
    }

    [Fact]
    public void BuglyInitiatorReportsDeviceFieldsAtCallTime()
    {
        BuglyAgent.debugMode = true;
        // Adding the component runs its setup at once: it turns debug mode off and enables the
        // exception handler.
        new GameObject("Bugly").AddComponent<BuglyInitiator>();
        Assert.False(BuglyAgent.debugMode);
        Assert.True(BuglyAgent.exceptionHandlerEnabled);

        // These are set after setup to show that the extras handler reads device fields each time
        // it is called.
        Screen.width = 800;
        Screen.height = 600;
        SystemInfo.deviceModel = "Pixel 9";
        SystemInfo.systemMemorySize = 8192;
        var extras = BuglyAgent.logCallbackExtrasHandler();
        Assert.Equal("800x600", extras["ScreenSolution"]);
        Assert.Equal("Pixel 9", extras["deviceModel"]);
        Assert.Equal("8192", extras["systemMemorySize"]);
        Assert.Equal(SystemInfo.graphicsDeviceName, extras["gDName"]);
        Assert.Equal(Application.unityVersion, extras["UnityVersion"]);
    }

    [Fact]
    public void NetTypeIsWifiOnlyOnLocalArea()
    {
        // Only a local-area connection gives "wifi"; carrier data gives "3g4g".
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.Equal("wifi", StartupUtils.NetType);
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Assert.Equal("3g4g", StartupUtils.NetType);
    }
}
