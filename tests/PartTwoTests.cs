/*
 * Tests game helpers against the engine runtime: QR images decoded back with ZXing, binary and
 * JSON save helpers, message-cache paths and file writes, masked float values, string formatting,
 * a sprite-frame component, animator ids, and URL and path constants. Each test instance
 * subscribes to Application.logMessageReceived in its constructor and unsubscribes in Dispose, so
 * every log raised during one test lands in that instance's list, and tests assert on the errors
 * and warnings found there. Tests that change static flags restore them in finally. The last test
 * loads Game and Stubs into a collectible load context so that static initializers run after an
 * engine reset, reads their members by reflection, and then unloads the context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

/// <summary>
/// Payload for the binary round trip; because scores starts as a list, the test's `scores = { 9f,
/// -1.5f }` initializer calls Add on that list instead of replacing it.
/// </summary>
[Serializable]
public class PartTwoSave
{
    public int level;
    public string name;
    public List<float> scores = new List<float>();
}

/// <summary>
/// Mixes public fields, a [SerializeField] private field, a plain private field and an
/// auto-property; the expected flat JSON holds only coins, nick and speed, so hidden and Power are
/// never written.
/// </summary>
[Serializable]
public class PartTwoJson
{
    public int coins;
    public string nick;
    [SerializeField] private float speed;
    /// <summary>
    /// Not in the JSON, so a fresh object read back from JSON has Hidden 0, while an override
    /// leaves an existing value untouched.
    /// </summary>
    private int hidden;
    public int Power { get; set; }

    public float Speed { get { return speed; } set { speed = value; } }
    public int Hidden { get { return hidden; } set { hidden = value; } }
}

public class PartTwoTests : EngineTest
{
    /// <summary>
    /// xUnit builds one instance per test, so this list starts empty for each test; the stack trace
    /// is dropped and only text and type are kept.
    /// </summary>
    private readonly List<(string text, LogType type)> logs = new List<(string, LogType)>();

    public PartTwoTests()
    {
        Application.logMessageReceived += OnLog;
    }

    public override void Dispose()
    {
        // The event is static; without removing the handler, this instance would stay alive and go
        // on collecting logs from later tests.
        Application.logMessageReceived -= OnLog;
        base.Dispose();
    }

    private void OnLog(string text, string stack, LogType type)
    {
        logs.Add((text, type));
    }

    [Fact]
    public void QrCodeDecodesBackAtTheAskedSize()
    {
        // Mixes query characters and non-ASCII characters, so the decoded text must match exactly
        // for the encoding to be shown intact.
        const string content = "https://www.game-site.example/invite?code=42&名=猫";
        Texture2D tex = CreatQR.GenerateQRImage(content, 240, 200);

        Assert.Equal(240, tex.width);
        Assert.Equal(200, tex.height);
        // The generator is expected to log the final size as a plain Log entry.
        Assert.Contains(("w=240,h=200", LogType.Log), logs);
        Color32[] px = tex.GetPixels32();
        // Every pixel must be opaque grey and either pure black or pure white, with at least one
        // dark module and a white corner at (0,0).
        Assert.All(px, p => Assert.True(p.a == 255 && p.r == p.g && p.g == p.b && (p.r == 0 || p.r == 255)));
        Assert.Contains(px, p => p.r == 0);
        Assert.Equal(Color.white, tex.GetPixel(0, 0));

        // Because every pixel is grey, the red channel alone is the luminance, which is why one
        // byte per pixel is fed to a Gray8 source.
        var lum = new byte[px.Length];
        for (int i = 0; i < px.Length; i++) lum[i] = px[i].r;
        var source = new RGBLuminanceSource(lum, tex.width, tex.height, RGBLuminanceSource.BitmapFormat.Gray8);
        Result result = new QRCodeReader().decode(new BinaryBitmap(new HybridBinarizer(source)));
        // Checked before the text, so a failed decode fails here and not with a confusing
        // comparison.
        Assert.NotNull(result);
        Assert.Equal(content, result.Text);
    }

    [Fact]
    public void BinarySaveRoundTripsAndMissingFileGivesDefault()
    {
        string path = Path.Combine(Application.persistentDataPath, "save.bin");
        FileHelper.SaveToLocal(new PartTwoSave { level = 3, name = "b", scores = { 9f, -1.5f } }, path);

        PartTwoSave read = FileHelper.ReadFromLocal<PartTwoSave>(path);
        Assert.Equal(3, read.level);
        Assert.Equal("b", read.name);
        Assert.Equal(new List<float> { 9f, -1.5f }, read.scores);
        File.Delete(path);

        // After the delete the file is missing, and the reader is expected to return default(T):
        // null for a class and 0 for int.
        Assert.Null(FileHelper.ReadFromLocal<PartTwoSave>(path));
        Assert.Equal(0, FileHelper.ReadFromLocal<int>(path));
    }

    [Fact]
    public void MessageCacheAppendsAndWritesLines()
    {
        // The path helpers are expected to join with forward slashes onto this folder:
        // GetMsgFolderPath adds the subfolder, and the others add menu.pmd, the given name plus
        // .pmd, or LatestMsg.pmd.
        FileUtils.CatchMsgFolderCurrent = Application.persistentDataPath + "/MsgCatch/u1";
        string folder = FileUtils.GetMsgFolderPath("chat");
        Assert.Equal(Application.persistentDataPath + "/MsgCatch/u1/chat", folder);
        Assert.Equal(folder + "/menu.pmd", FileUtils.GetFolderMenu(folder));
        Assert.Equal(folder + "/f9.pmd", FileUtils.GetFolderFile(folder, "f9"));
        string latest = FileUtils.GetFolderLatest(folder);
        Assert.Equal(folder + "/LatestMsg.pmd", latest);

        // The test never creates u1/chat, so appending must work into a folder that may not exist
        // yet; the lines come back in order, with non-ASCII text intact.
        FileUtils.AppendLineToFile(latest, "a|1");
        FileUtils.AppendLineToFile(latest, "你好");
        Assert.Equal(new[] { "a|1", "你好" }, File.ReadAllLines(latest));

        string menu = FileUtils.GetFolderMenu(Application.persistentDataPath + "/MsgCatch/u2/x");
        // WriteFileLines replaces the whole file: after writing three lines and then one, only "4"
        // remains. It takes both an array and a List.
        FileUtils.WriteFileLines(menu, new[] { "1", "2", "3" });
        FileUtils.WriteFileLines(menu, new List<string> { "4" });
        Assert.Equal(new[] { "4" }, File.ReadAllLines(menu));
        Assert.DoesNotContain(logs, l => l.type == LogType.Error);
    }

    [Fact]
    public void UnwritableCachePathLogsErrorAndDoesNotThrow()
    {
        // A plain file where a folder is needed makes every path beneath it impossible to create.
        string blocker = Path.Combine(Application.persistentDataPath, "blocker");
        File.WriteAllText(blocker, "a file, not a folder");

        FileUtils.AppendLineToFile(blocker + "/sub/LatestMsg.pmd", "x");
        FileUtils.WriteFileLines(blocker + "/menu.pmd", new[] { "y" });

        // Each helper is expected to catch its exception and log exactly one error naming the
        // exception type and the method, and to leave the blocking file unchanged.
        Assert.Equal(2, logs.Count(l => l.type == LogType.Error));
        Assert.Contains(logs, l => l.text.Contains("DirectoryNotFoundException") && l.text.Contains("FileUtils.AppendLineToFile"));
        Assert.Contains(logs, l => l.text.Contains("IOException") && l.text.Contains("FileUtils.WriteFileLines"));
        Assert.Equal("a file, not a folder", File.ReadAllText(blocker));
    }

    [Fact]
    public void SafeSingleRoundTripsThousandthsUnderFreshMasks()
    {
        // Read back as thousandths * 0.001f, so within float rounding of the value.
        SafeSingle s = 2.5f;
        Assert.Equal(2.5f, (float)s, 1e-5f);
        // ++ and -- step by one whole unit: 2.5 goes to 3.5, then twice down to 1.5.
        s++;
        Assert.Equal(3.5f, s.RealValue, 1e-5f);
        s--;
        s--;
        Assert.Equal(1.5f, (float)s, 1e-5f);
        s = -1234.567f;
        Assert.Equal(-1234.567f, (float)s, 5e-4f);
        s = 0.0019f;
        // 0.0019 is 1.9 thousandths; it reads back as 0.001, so the fraction below a thousandth is
        // dropped rather than rounded.
        Assert.Equal(0.001f, (float)s, 1e-6f);

        // Private fields read by reflection: the per-instance mask and the stored integer.
        FieldInfo mask = typeof(SafeSingle).GetField("Mask", BindingFlags.Instance | BindingFlags.NonPublic);
        FieldInfo raw = typeof(SafeSingle).GetField("m_iValue", BindingFlags.Instance | BindingFlags.NonPublic);
        var masks = new HashSet<int>();
        for (int i = 0; i < 40; i++)
        {
            SafeSingle v = 2.5f;
            masks.Add((int)mask.GetValue(v));
            // The stored integer must never be the thousandths (2500) shifted left 16 bits, so the
            // raw field never holds the value in plain form.
            Assert.NotEqual(2500 << 16, (int)raw.GetValue(v));
            Assert.Equal(2.5f, (float)v, 1e-5f);
        }
        // Forty values of 2.5 must not all share one mask, which shows each value draws its own,
        // always within 10..999.
        Assert.True(masks.Count > 1);
        Assert.All(masks, m => Assert.InRange(m, 10, 999));
    }

    [Fact]
    public void SafeValueManagerKeepsValuesByKey()
    {
        SafeValueManager manager = SafeValueManager.Instance;
        // Instance must return the same object every time, so values set here stay for later tests
        // in the same process.
        Assert.Same(manager, SafeValueManager.Instance);

        manager.SetSafeValue(6001, 12.25f);
        manager.SetSafeValue(6002, -0.5f);
        // Setting key 6001 again overwrites 12.25 with 7.125, and a key never set (6999) reads as
        // 0.
        manager.SetSafeValue(6001, 7.125f);

        Assert.Equal(7.125f, SafeValueManager.Instance.GetSafeValue(6001), 1e-5f);
        Assert.Equal(-0.5f, SafeValueManager.Instance.GetSafeValue(6002), 1e-5f);
        Assert.Equal(0f, SafeValueManager.Instance.GetSafeValue(6999));
        Assert.Equal(Mathf.Deg2Rad, manager.Deg2Rad, 1e-4f);
    }

    [Fact]
    public void JsonHelpersWriteFieldsAndOverrideKeepsMissingOnes()
    {
        var data = new PartTwoJson { coins = 12, nick = "ab", Speed = 1.5f, Hidden = 9, Power = 4 };

        // ToJsonRT defaults to indented output; passing false gives a single line, whose exact
        // text fixes the member order and which members are written.
        string pretty = data.ToJsonRT();
        string flat = data.ToJsonRT(false);
        Assert.Contains("\n", pretty);
        Assert.DoesNotContain("\n", flat);
        Assert.Equal("{\"coins\":12,\"nick\":\"ab\",\"speed\":1.5}", flat);

        PartTwoJson back = pretty.FromJsonRT<PartTwoJson>();
        Assert.Equal((12, "ab", 1.5f, 0, 0), (back.coins, back.nick, back.Speed, back.Hidden, back.Power));

        var target = new PartTwoJson { coins = 1, nick = "keep", Speed = 2f, Hidden = 3 };
        "{\"coins\":50}".FromJsonOverrideRT(target);
        Assert.Equal((50, "keep", 2f, 3), (target.coins, target.nick, target.Speed, target.Hidden));
    }

    [Fact]
    public void StrExtFormatsUpToFourArgsAndThrowsPastFifty()
    {
        Assert.Equal("hp 12!", StrExt.Format("hp {0}!", 12));
        Assert.Equal("2.5/x", StrExt.Format("{0}/{1}", 2.5f, "x"));
        // Arguments can be used in any order and `{{}}` comes out as literal braces; chars, longs,
        // doubles and bools are formatted as well.
        Assert.Equal("c-b-a {}", StrExt.Format("{2}-{1}-{0} {{}}", 'a', "b", 'c'));
        Assert.Equal("d 3.5 2 True", StrExt.Format("{3} {2} {1} {0}", true, 2L, 3.5, "d"));
        // A 50-character result is accepted, while 51 characters, whether from the arguments or
        // from the format text alone, throw ArgumentOutOfRangeException.
        Assert.Equal(new string('x', 50), StrExt.Format("{0}{1}", new string('x', 25), new string('x', 25)));

        Assert.Throws<ArgumentOutOfRangeException>(() => StrExt.Format("{0}{1}", new string('x', 25), new string('y', 26)));
        Assert.Throws<ArgumentOutOfRangeException>(() => StrExt.Format(new string('z', 51), 0));
        // A later call still formats normally after the two throws.
        Assert.Equal("ok 1", StrExt.Format("ok {0}", 1));
    }

    private static (GameObject go, Image image, TweenSprites tween, Sprite[] frames) SpriteFrames()
    {
        // Built inactive so that the component's enable step runs only when the test activates the
        // object; alpha 0 lets the test see it raised to 1.
        var go = new GameObject("frames");
        go.SetActive(false);
        Image image = go.AddComponent<Image>();
        image.color = new Color(1, 1, 1, 0);
        TweenSprites tween = go.AddComponent<TweenSprites>();
        Sprite[] frames = Enumerable.Range(0, 3)
            .Select(_ => Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero)).ToArray();
        tween.sprites = frames;
        // Three 1x1 frames of 0.5 s each, so at 0.25 s per frame every sprite lasts two frames.
        tween.displayDuration = 0.5f;
        return (go, image, tween, frames);
    }

    [Fact]
    public void TweenSpritesStepsFramesWrapsAndStopsWhenDisabled()
    {
        var (go, image, tween, frames) = SpriteFrames();
        go.SetActive(true);
        Assert.Same(frames[0], image.sprite);
        Assert.Equal(1f, image.color.a);

        // Trace: 0.25 s is still frame 0, 0.5 s gives frame 1, two more frames give frame 2, then
        // the index wraps back to 0 and moves on to 1.
        Frames(1, 0.25f);
        Assert.Same(frames[0], image.sprite);
        Frames(1, 0.25f);
        Assert.Same(frames[1], image.sprite);
        Frames(2, 0.25f);
        Assert.Same(frames[2], image.sprite);
        Frames(2, 0.25f);
        Assert.Same(frames[0], image.sprite);
        Frames(2, 0.25f);
        Assert.Same(frames[1], image.sprite);

        tween.enabled = false;
        // While disabled, 2 s of frames leave the sprite unchanged.
        Frames(8, 0.25f);
        Assert.Same(frames[1], image.sprite);

        tween.enabled = true;
        // Enabling again resets to frame 0 at once, before any frame runs.
        Assert.Same(frames[0], image.sprite);
        Frames(2, 0.25f);
        Assert.Same(frames[1], image.sprite);
        Assert.DoesNotContain(logs, l => l.type != LogType.Log);
    }

    [Fact]
    public void TweenSpritesWithoutImageOrSpritesOnlyWarns()
    {
        var bare = new GameObject("bare");
        bare.SetActive(false);
        // First failing case: sprites set, but the object has no Image.
        bare.AddComponent<TweenSprites>().sprites = new[] { Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), Vector2.zero) };
        bare.SetActive(true);

        var (go, image, tween, frames) = SpriteFrames();
        // Second failing case: an Image exists, but the sprite list is empty; four frames then run
        // without errors, and the sprite stays null.
        tween.sprites = new Sprite[0];
        go.SetActive(true);
        Frames(4, 0.25f);
        tween.enabled = false;
        UnityEngine.Object.Destroy(bare);
        // One more frame lets the end-of-frame Destroy take effect before the logs are counted.
        Frames(1);

        Assert.Null(image.sprite);
        // Each failed setup is expected to log this warning exactly once.
        Assert.Equal(2, logs.Count(l => l == ("Tween sprites component initialied failed", LogType.Warning)));
        Assert.DoesNotContain(logs, l => l.type == LogType.Error);
    }

    [Fact]
    public void AnimatorReplaceStatesTimesAndIdLists()
    {
        Assert.True(AnimUntil.IsReplaceState(Animator.StringToHash("ReplaceActionState")));
        Assert.True(AnimUntil.IsReplaceState(Animator.StringToHash("ReplaceActionStateLoop")));
        Assert.True(AnimUntil.IsReplaceState(Animator.StringToHash("ReplacePosState")));
        Assert.False(AnimUntil.IsReplaceState(AnimDefine.GameRelaxStateId));
        // Only the three full replace-state names count; the relax state and the shorter name do
        // not.
        Assert.False(AnimUntil.IsReplaceState(Animator.StringToHash("ReplacePos")));

        // Current time is normalizedTime times length: 1.5 × 2 = 3.
        Assert.Equal(3f, AnimUntil.GetAnimatorStateCurTime(new AnimatorStateInfo { normalizedTime = 1.5f, length = 2f }));

        Assert.Equal(AnimDefine.ReplaceEnterTeamActionKey.Select(Animator.StringToHash), AnimDefine.ReplaceEnterTeamActionIdList);
        Assert.Equal(AnimDefine.ReplaceTeamRelaxActionKey.Select(Animator.StringToHash), AnimDefine.ReplaceTeamRelaxActionIdList);
        Assert.Equal(5, AnimDefine.ReplaceTeamRelaxActionIdList.Distinct().Count());
        // The same list object comes back on each read, so it is not rebuilt per access.
        Assert.Same(AnimDefine.ReplaceEnterTeamActionIdList, AnimDefine.ReplaceEnterTeamActionIdList);
    }

    [Fact]
    public void PrivacyUrlsFollowDuckFirstThenChina()
    {
        // These flags are static and shared, so they are saved here and restored in finally for
        // other tests.
        bool china = Startup.isChina, duck = Startup.isDuck;
        try
        {
            Func<string[]> urls = () => new[] { GameDefine.PrivacyURL_UserAgreement, GameDefine.PrivacyURL_Policy, GameDefine.PrivacyURL_DataDelete, GameDefine.URL_UserPermission_CN, GameDefine.URL_ChildPolicy_CN };
            Startup.isChina = true;
            Startup.isDuck = true;
            // With both flags set, every URL uses the isDuck host, so isDuck is checked before
            // isChina.
            Assert.All(urls(), u => Assert.StartsWith("https://www.partner-app.example/e/", u));
            Startup.isDuck = false;
            Assert.Equal(new[] { "user", "privacy", "unsubscribe", "permission", "child" }.Select(p => "https://www.game-cn.example/" + p), urls());
            Startup.isChina = false;
            // With neither flag set, the first three URLs are the Android constants.
            Assert.Equal(new[] { GameDefine.UserAgreement_Android, GameDefine.Policy_Android, GameDefine.DataDelete_Android }, urls().Take(3));
        }
        finally
        {
            Startup.isChina = china;
            Startup.isDuck = duck;
        }
        Assert.Equal("iconavatar_spaceman_3_1", GameDefine.GetBodyPath(3, 1));
    }

    // A fresh copy of Game and the engine stand-in, so that static classes get their first touch here.
    private sealed class FreshGame : AssemblyLoadContext
    {
        /// <summary>
        /// Passing true makes the context collectible, so Unload can release it.
        /// </summary>
        public FreshGame() : base(true) { }

        protected override Assembly Load(AssemblyName name)
        {
            // Only Game and Stubs come from the test's base directory; returning null for other
            // names lets the default context supply them. This copy's static fields are therefore
            // untouched by earlier tests.
            return name.Name == "Game" || name.Name == "Stubs" ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
        }

        /// <summary>
        /// A static field of that name wins first, then a static property when no args are given,
        /// and otherwise the static method is invoked with args.
        /// </summary>
        public object Call(string asm, string type, string member, params object[] args)
        {
            Type t = LoadFromAssemblyName(new AssemblyName(asm)).GetType(type, true);
            const BindingFlags all = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            if (t.GetField(member, all) is FieldInfo f) return f.GetValue(null);
            if (args.Length == 0 && t.GetProperty(member, all) is PropertyInfo p) return p.GetValue(null);
            return t.GetMethod(member, all).Invoke(null, args);
        }

        public void Set(string asm, string type, string member, object value)
        {
            Type t = LoadFromAssemblyName(new AssemblyName(asm)).GetType(type, true);
            // Only public static members are looked up here; non-public names are not found.
            if (t.GetField(member) is FieldInfo f) f.SetValue(null, value);
            else t.GetProperty(member).SetValue(null, value);
        }
    }

    [Fact]
    public void FirstTouchAfterEngineResetReadsPathsShaderIdsAndLayers()
    {
        var fresh = new FreshGame();
        try
        {
            // Captured from this test's own context and passed into the fresh copy.
            string dir = Application.persistentDataPath;
            fresh.Call("Stubs", "UnityEngine.EngineLoop", "Reset");
            fresh.Set("Stubs", "UnityEngine.Application", "persistentDataPath", dir);
            fresh.Set("Game", "Startup", "isPC", true);
            // Order matters: reset, set the data path and isPC, and tick once before any Game
            // member is first read, so that static initializers see these values.
            fresh.Call("Stubs", "UnityEngine.EngineLoop", "Tick", 0.1f);

            Assert.Equal(dir + "/MsgCatch/", fresh.Call("Game", "FileUtils", "CatchMsgFolder"));
            Assert.Equal(dir + "/MsgCatch/record.amr", fresh.Call("Game", "FileUtils", "RecordFilePath"));
            Assert.Equal(dir + "/SettingCatch", fresh.Call("Game", "FileUtils", "CatchSettingFolder"));

            Func<string, object> def = m => fresh.Call("Game", "GameDefine", m);
            Func<string, object> id = n => fresh.Call("Stubs", "UnityEngine.Shader", "PropertyToID", n);
            Assert.Equal(dir + "/Screenshot.jpg", def("ScreenshotPath"));
            Assert.Equal(dir + "/CameraScreenshotPath.png", def("CameraScreenshotPath"));
            Assert.Equal("SpaceShipVoteUI_PC", def("SpaceShipVoteUI"));
            fresh.Set("Game", "Startup", "isPC", false);
            // Still the PC name after isPC turns false, so the value is fixed on first read.
            Assert.Equal("SpaceShipVoteUI_PC", def("SpaceShipVoteUI"));

            // Layer ids the Game copy reads on first touch; the entries of -1 are expected for
            // names that lookup does not find.
            Assert.Equal(
                new object[] { 5, 0, 1, 2, 4, -1, -1, -1, -1, -1, -1, 21 },
                new[] { "UILayer", "DefualtLayer", "TransparentFXLayer", "IgnoreRaycast", "Water", "ItemLayer", "LiveLayer", "CHLayer", "GroundLayer", "WallLayer", "Scene3D", "Ground2Layer" }.Select(def));

            fresh.Call("Stubs", "UnityEngine.EngineLoop", "Reset");
            // The expected id comes from the same PropertyToID that the Game copy calls, after the
            // second Reset; the tint color and the FX color share one id.
            Assert.Equal(id("_TintColor"), def("Shader_TintColor"));
            Assert.Equal(id("_TintColor"), def("ShaderFxColorNameID"));
            Assert.Equal(id("_StencilComp"), def("Shader_StencilComp"));
            Assert.NotEqual(def("Shader_TintColor"), def("Shader_BaseColor"));
        }
        finally
        {
            // In finally, so the context is released even when an assertion fails.
            fresh.Unload();
        }
    }
}
