/*
 * Checks that calls on the ISolvoRio object from SolvoRioEngine.Instance reach the native side,
 * which ExternDllManager records as text lines in its calls list, and that native replies come
 * back through the engine's static events. Each test instance subscribes to those events in its
 * constructor, and every handler appends one line to got. A test can therefore compare two ordered
 * text lists: what went out and what came back. Replies can also be injected by sending a query
 * string to the listener object the engine registers, and the last test covers the Base64 helpers
 * of SolvoRioUtil on their own.
 */
using System;
using System.Collections.Generic;
using SolvoRio.Parent;
using UnityEngine;
using Xunit;

public class SdkTests : EngineTest
{
    /// <summary>
    /// Reply log in arrival order; each handler writes a prefix naming its event and then its
    /// arguments, so both the order and the values of events can be asserted.
    /// </summary>
    readonly List<string> got = new List<string>();

    public SdkTests()
    {
        // Recorded native calls are static state, so they are wiped before each test and again in
        // Dispose; otherwise calls from another test would leak into the assertions.
        ExternDllManager.Reset();
        // Clears the engine's cached platform object so this test builds its own instead of
        // reusing one from an earlier test.
        SetStatic(typeof(SolvoRioEngine), "_basePlatform", null);
        // The events are static and xUnit creates a fresh instance per test, so every handler
        // added here has to be removed in Dispose, or later tests would also log into stale
        // instances.
        SolvoRioEngine.OnInitComplete += Init;
        SolvoRioEngine.OnLoginCompleteWithType += LoginTyped;
        SolvoRioEngine.OnLoginComplete += Login;
        SolvoRioEngine.OnPayComplete += Pay;
        SolvoRioEngine.OnLogoutComplete += Logout;
        SolvoRioEngine.OnQuitGameButtonComplete += Quit;
        SolvoRioEngine.OnImmediateMessage += Message;
    }

    public override void Dispose()
    {
        SolvoRioEngine.OnInitComplete -= Init;
        SolvoRioEngine.OnLoginCompleteWithType -= LoginTyped;
        SolvoRioEngine.OnLoginComplete -= Login;
        SolvoRioEngine.OnPayComplete -= Pay;
        SolvoRioEngine.OnLogoutComplete -= Logout;
        SolvoRioEngine.OnQuitGameButtonComplete -= Quit;
        SolvoRioEngine.OnImmediateMessage -= Message;
        ExternDllManager.Reset();
        base.Dispose();
    }

    void Init(int code) => got.Add("init " + code);
    void LoginTyped(int code, string type, string json) => got.Add($"typed {code} {type} {json}");
    void Login(int code, string json) => got.Add($"login {code} {json}");
    void Pay(int code, string json) => got.Add($"pay {code} {json}");
    void Logout(int code) => got.Add("logout " + code);
    void Quit(int code) => got.Add("quit " + code);
    void Message(string json) => got.Add("message " + json);

    [Fact]
    public void InitLoginAndPayReachTheirEvents()
    {
        // Clears a static callback that an earlier test may have left set, so the Send check below
        // starts from a known state.
        UnityCallbackUtils.onMessageCallback = null;
        ISolvoRio sdk = SolvoRioEngine.Instance;
        sdk.InitGASDK("g1", "Game", true);
        sdk.Login(false, "x");
        sdk.Pay(new RenmeRa("z1", "p1", "Gem", 6, 1, "ex"));
        Assert.True(sdk.IsLogined());
        // The listener object "__SolvoRio(Singleton)" and its method SolvoRioListener are
        // registered before Init is forwarded.
        Assert.Equal(new[] { "Register(__SolvoRio(Singleton), SolvoRioListener)", "Init(g1, Game, True)", "Login(False, x)",
            "Pay(z1, p1, Gem, 6, 1, ex)", "IsLogined()" }, ExternDllManager.calls);
        string user = "{\"userId\":\"10001\"}";
        // A login reply raises two events, first the typed one with login type NORRAVEL_LOGIN and
        // then the plain one, both with the same user JSON; the pay reply comes back with code -1
        // and "unpaid".
        Assert.Equal(new[] { "init 0", "typed 0 NORRAVEL_LOGIN " + user, "login 0 " + user, "pay -1 unpaid" }, got);

        // Send returns true, and its JSON is raised through OnImmediateMessage, so it is the last
        // log entry.
        Assert.True(com.giant.sdk.MessageUtils.Send("{\"k\":1}"));
        Assert.Equal("message {\"k\":1}", got[^1]);
        Assert.Same(sdk, SolvoRioEngine.Instance);
    }

    [Fact]
    public void OtherMembersReachTheNativeSideWithTheirArguments()
    {
        ISolvoRio sdk = SolvoRioEngine.Instance;
        sdk.InitGASDK("g1", "Game", false);
        // Drops the calls and replies from InitGASDK, so the expected list below starts at
        // SwitchUser.
        ExternDllManager.calls.Clear();
        got.Clear();
        var map = new Dictionary<string, string> { { "a", "1" }, { "b", "x&y" } };
        // Expected flat form of map: pairs joined with '&' and not escaped, so "x&y" appears as
        // is, followed by one further fixed entry.
        string flat = "a=1&b=x&y&<<<<keysplit>>>>=3|9";

        sdk.SwitchUser(); sdk.UserCenter(); sdk.EnableDebugGA(); sdk.ShowToolBar(); sdk.HideToolBar(); sdk.ScanCodeLogin();
        // Each Has... query still reaches the native side, as the expected list shows, and each
        // one answers false here.
        Assert.False(sdk.HasUserCenter() || sdk.HasSwitchUser() || sdk.HasQuitDialog());
        sdk.QuitGameBtn();
        sdk.LoginOkNorraVel("r1", "Ann", "3", "z1", "Zone", new Dictionary<string, string> { { "a", "1" }, { "b", "2" } });
        sdk.CreateRoleNorraVel("r1", "Ann", "1", "z1", "Zone", map);
        // A null map is forwarded as an empty last argument, and so is the empty map passed to
        // SendMobileCode.
        sdk.RoleLevelUpNorraVel("r1", "Ann", "z1", "Zone", "4", null);
        Assert.Equal(0, sdk.GetPlatformId());
        sdk.SetZoneId("z2"); sdk.SetActivity();
        Assert.False(sdk.HasOfflineLogin());
        sdk.OfflineLogin();
        Assert.False(sdk.HasRealNameAuth());
        sdk.RealNameAuth();
        Assert.Equal("", sdk.GetUserInfo());
        sdk.OnGAEvent("g1", "evt", "data", 2, true);
        Assert.False(sdk.isHasJoinQQGroup());
        sdk.joinQQGroup();
        sdk.LoginExtend(3, map);
        sdk.SendMobileCode("138", new Dictionary<string, string>());
        Assert.Equal("", sdk.GetGaAccountList());
        sdk.CheckActived("u", "c", "acc"); sdk.ShowActivieView(); sdk.CloseActiveView();
        Assert.False(sdk.CallFunction("f", map));
        sdk.Share(1, "p", 2); sdk.ShareWithUI("q", 3);
        // An empty account is not forwarded: only the call with "o1" appears in the list below.
        sdk.PushBindAccount("");
        sdk.PushBindAccount("o1");
        sdk.FunLogin(map); sdk.SetLocalLanguage("en"); sdk.OpenBaseWeb("http://a"); sdk.BindLocalNotification(map);
        Assert.Equal("", sdk.CallFuncWithSync("s", map));

        // Some recorded native names differ from the managed ones, for example EnableDebugGA
        // becomes DebugMode and ShowToolBar becomes ShowToolbar. LoginOkNorraVel's map is
        // flattened without the extra entry that the other map arguments carry.
        Assert.Equal(new[]
        {
            "SwitchUser()", "UserCenter()", "DebugMode()", "ShowToolbar()", "HideToolbar()", "ScanCodeLogin()",
            "HasUserCenter()", "HasSwitchUser()", "HasQuitDialog()", "QuitGameBtn()",
            "LoginOkNorraVel(r1, Ann, 3, z1, Zone, a=1&b=2)", "CreateRoleNorraVel(r1, Ann, 1, z1, Zone, " + flat + ")",
            "RoleLevelUpNorraVel(r1, Ann, z1, Zone, 4, )", "GetPlatformId()", "SetZoneId(z2)", "SetActivity()",
            "HasOffelineLogin()", "OfflineLogin()", "HasRealNameAuth()", "RealNameAuth()", "GetUserInfo()",
            "OnEvent(g1, evt, data, 2, True)", "isHasJoinQQGroup()", "joinQQGroup()", "LoginExtend(3, " + flat + ")",
            "SendMobileCode(138, )", "GetGaAccountList()", "CheckActived(u, c, acc)", "ShowActivieView()", "CloseActiveView()",
            "CallFunction(f, " + flat + ")", "Share(1, p, 2)", "ShareWithUI(q, 3)", "PushBindAccount(o1)", "FunLogin(" + flat + ")",
            "SetLocalLanguage(en)", "OpenBaseWeb(http://a)", "BindLocalNotification(" + flat + ")", "CallFuncWithSync(s, " + flat + ")",
        }, ExternDllManager.calls);
        // Of all these calls, only a logout with code 7 and a quit with code 4 come back through
        // events.
        Assert.Equal(new[] { "logout 7", "quit 4" }, got);
    }

    [Fact]
    public void ListenerDispatchesByWhatAndIgnoresMessagesThatDoNotParse()
    {
        SolvoRioEngine.Instance.InitGASDK("g1", "Game", true);
        got.Clear();
        // The engine creates this object during init; SendMessage invokes its SolvoRioListener
        // method with the raw query string.
        var listener = GameObject.Find("__SolvoRio(Singleton)");
        // what=25 is handled as a scan-code login: the typed event gets NORRAVEL_SCANCODE_LOGIN
        // and the plain login event follows, and msg keeps its newline.
        listener.SendMessage("SolvoRioListener", "what=25&code=2&msg=a\nb");
        // what=100 raises OnImmediateMessage with msg alone.
        listener.SendMessage("SolvoRioListener", "what=100&code=0&msg=hi");
        listener.SendMessage("SolvoRioListener", "garbage");
        Assert.Equal(new[] { "typed 2 NORRAVEL_SCANCODE_LOGIN a\nb", "login 2 a\nb", "message hi" }, got);
        // Input that does not parse yields fixed defaults for what, code and msg instead of
        // throwing; with these defaults nothing was logged above.
        var d = SolvoRioUtil.stringToDictionary("garbage");
        Assert.Equal(("1000", "1000", "default1000"), (d["what"], d["code"], d["msg"]));
    }

    [Fact]
    public void Base64RoundTripsUtf8AndMapsEmptyToEmpty()
    {
        // Encoding works on UTF-8 bytes, so accented and CJK characters round-trip unchanged.
        Assert.Equal("aMOpIOS9oA==", SolvoRioUtil.Base64Encode("hé 你"));
        Assert.Equal("hé 你", SolvoRioUtil.Base64Decode("aMOpIOS9oA=="));
        // Null and empty input both map to an empty string, while text that is not valid Base64
        // throws FormatException.
        Assert.Equal("", SolvoRioUtil.Base64Encode(null));
        Assert.Equal("", SolvoRioUtil.Base64Decode(""));
        Assert.Throws<FormatException>(() => SolvoRioUtil.Base64Decode("%%"));
    }
}
