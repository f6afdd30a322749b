/*
 * Exercises the asset update pipeline on the local file system: the file and format helpers of
 * AssetsHelperInit, the meta serializer of EffectBytesHelperStart and the staging manager behind
 * Singleton<AssetsConfigTempManger>. Most tests build a live sandbox with Live, stage a newer
 * version with Stage (a ver.json of dataver 2 and a meta), then check which bundles the manager
 * queues, moves or deletes. A bundle counts as present where a file sits at its md5-suffixed path,
 * live or staged, as Md5Path gives it. The constructor and Dispose reset both singletons and the
 * static domain settings, so each test starts from the same state.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Fennetro.Resource;
using UnityEngine;
using Xunit;

public class AssetPipelineTests : EngineTest
{
    /// <summary>
    /// A loopback address on port 1; the tests only compare route URLs built from it, as
    /// AssertRoute does with Cdn + "/android/" + name.
    /// </summary>
    const string Cdn = "http://127.0.0.1:1/cdn";

    public AssetPipelineTests()
    {
        // Clears the cached instances by reflection so each test gets fresh managers instead of
        // state staged by an earlier test.
        SetStatic(typeof(Singleton<AssetsConfigTempManger>), "s_Instance", null);
        SetStatic(typeof(Singleton<AssetsConfigManger>), "s_Instance", null);
        AssetDomain.CdnRoots = new[] { Cdn };
        // Res 7 is the same value as the resid that Ver writes into every ver.json.
        AssetDomainDefine.domainType = new AssetDomainDefine.DomainType { Res = 7 };
    }

    public override void Dispose()
    {
        // Undoes the constructor's static changes before the base class disposes.
        SetStatic(typeof(Singleton<AssetsConfigTempManger>), "s_Instance", null);
        SetStatic(typeof(Singleton<AssetsConfigManger>), "s_Instance", null);
        AssetDomain.CdnRoots = new string[0];
        AssetDomainDefine.domainType = new AssetDomainDefine.DomainType();
        base.Dispose();
    }

    static AssetsConfigTempManger Temp => Singleton<AssetsConfigTempManger>.Instance;

    /// <summary>
    /// Every bundle made here lives under data/ with the .ab extension and a bundleName equal to
    /// the short name, e.g. It("a", 1, "a1") gives data/a.ab; size defaults to 10 and any further
    /// arguments become dependencies by bundle name.
    /// </summary>
    static AssetsMetaItem It(string name, int load, string md5, int size = 10, params string[] deps)
    {
        return new AssetsMetaItem { load = load, size = size, file = "data/" + name + ".ab", bundleName = name, md5 = md5, dependencies = deps };
    }

    static void Put(string path, string text = "x")
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>
    /// temp picks the staging folder; both paths come from AssetDomain with the md5 appended, which
    /// AssertRoute expects as file + "_u_" + md5.
    /// </summary>
    static string Md5Path(AssetsMetaItem i, bool temp) => temp ? AssetDomain.SandboxTempWithMD5(i.file, i.md5) : AssetDomain.SandboxWithMD5(i.file, i.md5);

    static byte[] Ver(int dataver, string meta, string solo = "solo.json", string patch = "patch.bytes", int hotmax = 50)
    {
        // The allsize of 123456789012 does not fit an int, so the assertion on it checks a 64-bit
        // field; hotmaxsize defaults to 50 and the solo and patch names can be overridden.
        return Encoding.UTF8.GetBytes("{\"ver\":3,\"isauditing\":false,\"dataver\":" + dataver + ",\"datametapath\":\"" + meta
            + "\",\"datametamd5\":\"m\",\"solohver\":1,\"solometapath\":\"" + solo + "\",\"solometamd5\":\"s\",\"patchmetapath\":\"" + patch
            + "\",\"hotmaxsize\":" + hotmax + ",\"resid\":7,\"allsize\":123456789012}");
    }

    byte[] Meta(params AssetsMetaItem[] items)
    {
        // Serializes through the real SaveMetaConfig into a scratch file under Root and returns
        // its bytes, so staged metas use the same binary format the readers parse.
        string path = Path.Combine(Root, "meta.tmp");
        var config = new AssetsMetaConfig();
        config.files.AddRange(items);
        EffectBytesHelperStart.SaveMetaConfig(config, path);
        return File.ReadAllBytes(path);
    }

    // The live sandbox: ver.json and its data meta, with each listed bundle on disk.
    void Live(params AssetsMetaItem[] items)
    {
        // The live ver.json has dataver 1 and names meta_live.bytes, so tests can check afterwards
        // whether the old meta survived.
        Directory.CreateDirectory(AssetDomain.Sandbox(""));
        File.WriteAllBytes(AssetDomain.Sandbox("ver.json"), Ver(1, "meta_live.bytes", "solo_live.json"));
        File.WriteAllBytes(AssetDomain.Sandbox("meta_live.bytes"), Meta(items));
        foreach (var i in items) Put(Md5Path(i, false));
    }

    void Stage(int hotmax, params AssetsMetaItem[] items)
    {
        // The ver must be accepted before the meta is given, since RefreshMetaConfig stores the
        // meta under the staged ver's datametapath, meta_new.bytes, as
        // VerAndMetaAreStagedAndBadVerRefused checks.
        Assert.True(Temp.RefreshVerConfig(Ver(2, "meta_new.bytes", "solo_new.json", "patch_new.bytes", hotmax)));
        Temp.RefreshMetaConfig(Meta(items));
    }

    static void AssertRoute(AssetsMetaItem item, AssetsRouteInfo route)
    {
        // A queued bundle must route to its md5-suffixed path in the staging folder, with one URL
        // under the CDN's android folder, and carry the item's size, md5 and load, not marked as a
        // zip.
        string name = item.file + "_u_" + item.md5;
        Assert.Equal(AssetDomain.SandboxTemp(name), route.sandboxPath);
        Assert.Equal(new[] { Cdn + "/android/" + name }, route.webUrl);
        Assert.Equal((item.size, item.md5, item.load, false), (route.size, route.md5, route.load, route.isZip));
    }

    static string[] Names(List<AssetsRouteInfo> routes) => routes.Select(r => Path.GetFileName(r.sandboxPath)).ToArray();

    [Fact]
    public void SizesAndSpeedsFormat()
    {
        // 1572864 is 1.5 × 1048576 and 1536 is 1.5 × 1024, printed with one decimal; below 1024
        // the value stays in bytes.
        Assert.Equal("1.5MB", AssetsHelperInit.FormatFileSize(1572864));
        Assert.Equal("1.5KB", AssetsHelperInit.FormatFileSize(1536));
        Assert.Equal("512.0B", AssetsHelperInit.FormatFileSize(512));
        // The speed is given in kilobytes: 2048 becomes 2.00MB/S with two decimals, while 1024
        // still shows in KB, so MB starts only above 1024.
        Assert.Equal("2.00MB/S", AssetsHelperInit.GetLoadSpeed(2048));
        Assert.Equal("1024.0KB/S", AssetsHelperInit.GetLoadSpeed(1024));
    }

    [Fact]
    public void FileMd5IsComputedAndChecked()
    {
        string path = AssetDomain.Sandbox("a.ab");
        Put(path, "abc");
        // The expected value is the well-known MD5 of "abc" in lower-case hex.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", AssetsHelperInit.GetFileMD5(path));
        Assert.True(AssetsHelperInit.CheckFileMD5(path, "900150983cd24fb0d6963f7d28e17f72"));
        // The check is case sensitive: the same digest in upper case fails.
        Assert.False(AssetsHelperInit.CheckFileMD5(path, "900150983CD24FB0D6963F7D28E17F72"));
        Assert.True(AssetsHelperInit.IsVerFileExist(path, "900150983cd24fb0d6963f7d28e17f72"));
        string missing = AssetDomain.Sandbox("none.ab");
        // A missing file gives an empty digest, and an empty expected digest does not count as a
        // match for it.
        Assert.Equal("", AssetsHelperInit.GetFileMD5(missing));
        Assert.False(AssetsHelperInit.CheckFileMD5(missing, ""));
        Assert.False(AssetsHelperInit.IsVerFileExist(missing, "900150983cd24fb0d6963f7d28e17f72"));
    }

    [Fact]
    public void FilesAreSavedCopiedMovedAndDeleted()
    {
        string a = AssetDomain.Sandbox("x/y/a.ab"), b = AssetDomain.SandboxTemp("c/b.ab"), c = AssetDomain.Sandbox("z/c.ab");
        AssetsHelperInit.SaveLocalFile(a, new byte[] { 1, 2 });
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(a));
        // Neither an empty payload nor a null path writes anything, so the earlier contents stay.
        AssetsHelperInit.SaveLocalFile(a, new byte[0]);
        AssetsHelperInit.SaveLocalFile(null, new byte[] { 3 });
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(a));

        AssetsHelperInit.CopyFile(a, b);
        Assert.True(File.Exists(a));
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(b));
        Put(c, "old");
        // MoveFile replaces the existing target "old" and removes the source.
        AssetsHelperInit.MoveFile(b, c);
        Assert.False(File.Exists(b));
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(c));
        // b no longer exists, so this move and copy do nothing and a keeps its bytes.
        AssetsHelperInit.MoveFile(b, a);
        AssetsHelperInit.CopyFile(b, a);
        Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(a));
        // Deleting a file that is already gone does not throw.
        AssetsHelperInit.DeleteFile(c);
        AssetsHelperInit.DeleteFile(c);
        Assert.False(File.Exists(c));

        // The md5 text is appended as bytes after the existing contents and an empty md5 appends
        // nothing, giving 1, 2 followed by f0e1.
        AssetsHelperInit.WriteBundleMd5(a, "f0e1");
        AssetsHelperInit.WriteBundleMd5(a, "");
        Assert.Equal(new byte[] { 1, 2, (byte)'f', (byte)'0', (byte)'e', (byte)'1' }, File.ReadAllBytes(a));

        string text = AssetDomain.Sandbox("t.txt");
        AssetsHelperInit.WriteToFile(text, "héllo");
        Assert.Equal("héllo", AssetsHelperInit.ReadFromFile(text));
        // A missing file and a null path both read as an empty string.
        Assert.Equal("", AssetsHelperInit.ReadFromFile(AssetDomain.Sandbox("none.txt")));
        Assert.Equal("", AssetsHelperInit.ReadFromFile(null));

        // A null md5 leaves the path unchanged, while an empty path gives an empty result whatever
        // the md5.
        Assert.Equal("a.ab_u_f0e1", AssetsHelperInit.CombineAssetMd5Path("a.ab", "f0e1"));
        Assert.Equal("a.ab", AssetsHelperInit.CombineAssetMd5Path("a.ab", null));
        Assert.Equal("", AssetsHelperInit.CombineAssetMd5Path("", "f0e1"));
    }

    [Fact]
    public void VersionConfigsMatchOnlyWhenEveryFieldDoes()
    {
        AssetsVersionConfig a = new AssetsVersionConfig(), b = new AssetsVersionConfig();
        // InitVerConfig returns the dataver it parsed, 2 here.
        Assert.Equal(2, a.InitVerConfig(Ver(2, "m.bytes"), false));
        b.InitVerConfig(Ver(2, "m.bytes"), true);
        Assert.True(AssetsHelperInit.IsMatchVersionConfig(a, b));
        // allsize takes part in the comparison: raising it by one breaks the match.
        b.allsize++;
        Assert.False(AssetsHelperInit.IsMatchVersionConfig(a, b));
        b.InitVerConfig(Ver(2, "other.bytes"), true);
        Assert.False(AssetsHelperInit.IsMatchVersionConfig(a, b));
        Assert.False(AssetsHelperInit.IsMatchVersionConfig(null, a));
        Assert.False(AssetsHelperInit.IsMatchVersionConfig(a, null));
    }

    [Fact]
    public void PackageIsCopiedForMissingForeignOrOlderSandboxOrMissingCode()
    {
        string code = AssetDomain.Sandbox("data/code/il2cppscripts_0.dll.ab_u_c0de");
        Put(code);
        // Against the Res of 7 set in the constructor: the first three calls copy, the equal pair
        // 5 and 7 does not, and with the first flag false neither a last argument of 3 nor a false
        // fourth flag copies.
        Assert.True(AssetsHelperInit.IsNeedCopyStreaming(false, 0, 0, true, 5, 7));
        Assert.True(AssetsHelperInit.IsNeedCopyStreaming(true, 9, 3, true, 5, 7));
        Assert.True(AssetsHelperInit.IsNeedCopyStreaming(true, 4, 7, true, 5, 7));
        Assert.False(AssetsHelperInit.IsNeedCopyStreaming(true, 5, 7, true, 5, 7));
        Assert.False(AssetsHelperInit.IsNeedCopyStreaming(false, 0, 0, true, 5, 3));
        Assert.False(AssetsHelperInit.IsNeedCopyStreaming(false, 0, 0, false, 5, 7));
        // Without the il2cppscripts_0 code bundle in the sandbox, even the matching case copies.
        File.Delete(code);
        Assert.True(AssetsHelperInit.IsNeedCopyStreaming(true, 5, 7, true, 5, 7));
    }

    static void AssertSameItems(IList<AssetsMetaItem> expected, IList<AssetsMetaItem> actual)
    {
        Assert.Equal(expected.Count, actual.Count);
        for (int i = 0; i < expected.Count; i++)
        {
            var e = expected[i];
            var a = actual[i];
            Assert.Equal((e.load, e.size, e.file, e.bundleName, e.md5), (a.load, a.size, a.file, a.bundleName, a.md5));
            // The round trip turns an empty res array into null and a null dependency list into an
            // empty array, so expected values are normalised the same way before comparing.
            Assert.Equal(e.res?.Length > 0 ? e.res : null, a.res);
            Assert.Equal(e.dependencies ?? new string[0], a.dependencies);
        }
    }

    [Fact]
    public void MetaConfigIsSavedAndReadBackFieldForField()
    {
        // The items cover non-ASCII resource paths, zero and negative sizes, null res and
        // dependencies, and an empty bundleName.
        var items = new List<AssetsMetaItem>
        {
            new AssetsMetaItem { load = 1, size = 70000, file = "data/ui/main.ab", bundleName = "ui/main", md5 = "aa11", res = new[] { "Assets/UI/Main.prefab", "Assets/UI/图标.png" }, dependencies = new[] { "common", "font" } },
            new AssetsMetaItem { load = 3, size = 0, file = "data/common.ab", bundleName = "common", md5 = "bb22", res = null, dependencies = null },
            new AssetsMetaItem { load = 2, size = -1, file = "hotfix/x.bytes", bundleName = "", md5 = "cc33", res = new[] { "Assets/x.bytes" } },
        };
        var config = new AssetsMetaConfig();
        config.files.AddRange(items);
        string path = AssetDomain.Sandbox("meta.bytes");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        EffectBytesHelperStart.SaveMetaConfig(config, path);
        byte[] bytes = File.ReadAllBytes(path);

        // All four readers, from a path or from bytes, must give the same items.
        AssertSameItems(items, EffectBytesHelperStart.ReadMetaConfig(path).files);
        AssertSameItems(items, EffectBytesHelperStart.ReadMetaConfig(bytes).files);
        AssertSameItems(items, AssetsHelperInit.ReadMetaConfig(bytes).files);
        AssertSameItems(items, EffectBytesHelperStart.ReadMetaSubConfig(path).files);
    }

    [Fact]
    public void SubConfigOverSixtyFourKBReadsLikeWholeRead()
    {
        var config = new AssetsMetaConfig();
        // Filename padding cycles through 50 lengths so records differ in size; res is null for
        // every fourth item and otherwise holds 0 to 4 paths.
        for (int i = 0; i < 2500; i++)
        {
            config.files.Add(new AssetsMetaItem
            {
                load = i % 3 + 1, size = i * 37, file = "data/b" + i + new string('p', i % 50) + ".ab", bundleName = "b" + i, md5 = (i * 7919).ToString("x8"),
                res = i % 4 == 0 ? null : Enumerable.Range(0, i % 5).Select(r => "Assets/r" + r + "/" + i).ToArray(),
                dependencies = Enumerable.Range(0, i % 3).Select(d => "b" + (i + d)).ToArray(),
            });
        }
        string path = AssetDomain.Sandbox("big.bytes");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        EffectBytesHelperStart.SaveMetaConfig(config, path);
        // Makes sure the file exceeds three times 65536 bytes, well past the 64 KB of the test
        // name.
        Assert.True(new FileInfo(path).Length > 3 * 65536);

        // The sub reader is compared both with the whole-file reader and with the items written.
        AssertSameItems(EffectBytesHelperStart.ReadMetaConfig(path).files, EffectBytesHelperStart.ReadMetaSubConfig(path).files);
        AssertSameItems(config.files, EffectBytesHelperStart.ReadMetaSubConfig(path).files);
    }

    [Fact]
    public void VerAndMetaAreStagedAndBadVerRefused()
    {
        byte[] ver = Ver(2, "meta_new.bytes");
        string tempVer = AssetDomain.SandboxTemp("ver.json");
        Assert.True(Temp.RefreshVerConfig(ver));
        Assert.Equal(ver, File.ReadAllBytes(tempVer));
        Assert.Equal((2, "meta_new.bytes", 50, 123456789012L), (Temp.AssetsVerConfig.dataver, Temp.AssetsVerConfig.datametapath, Temp.AssetsVerConfig.hotmaxsize, Temp.AssetsVerConfig.allsize));
        Assert.False(Temp.IsConfigError());

        // Rejected inputs are empty text, malformed JSON, a dataver given as a string and a
        // dataver of 0; the message names the failing input.
        foreach (string bad in new[] { "", "{not json", "{\"dataver\":\"3\"}", "{\"dataver\":0,\"datametapath\":\"z\"}" })
            Assert.False(Temp.RefreshVerConfig(Encoding.UTF8.GetBytes(bad)), bad);
        Assert.False(Temp.RefreshVerConfig(null));
        // Refused configs leave the staged ver.json as it was.
        Assert.Equal(ver, File.ReadAllBytes(tempVer));

        // exist starts true to show CheckExistVerConfig clears it while no staged meta is present,
        // which makes CheckRequestConfig ask for web data.
        bool exist = true;
        Temp.CheckExistVerConfig(ref exist);
        Assert.False(exist);
        Temp.CheckRequestConfig();
        Assert.True(Temp.IsRequestWebDataConfig());

        byte[] meta = Meta(It("a", 1, "a1"));
        Temp.RefreshMetaConfig(meta);
        // The meta is written into staging under the ver's datametapath.
        Assert.Equal(meta, File.ReadAllBytes(AssetDomain.SandboxTemp("meta_new.bytes")));
        Assert.Equal("a", Temp.AssetsVerConfig.MetaConfig.files.Single().bundleName);
        Temp.CheckExistVerConfig(ref exist);
        Assert.True(exist);
        Temp.CheckRequestConfig();
        Assert.False(Temp.IsRequestWebDataConfig());

        // An empty meta counts as missing again, so web data is requested.
        Temp.RefreshMetaConfig(Meta());
        Temp.CheckRequestConfig();
        Assert.True(Temp.IsRequestWebDataConfig());
        // An empty patchmetapath is still accepted by RefreshVerConfig but then reported by
        // IsConfigError.
        Assert.True(Temp.RefreshVerConfig(Ver(2, "meta_new.bytes", patch: "")));
        Assert.True(Temp.IsConfigError());
    }

    [Fact]
    public void LocalNeedDownloadQueuesMissingSetupBundlesAndDependenciesOnce()
    {
        var code = new AssetsMetaItem { load = 1, size = 5, file = "data/code/il2cppscripts_0.dll.ab", bundleName = "code", md5 = "c0" };
        AssetsMetaItem e = It("e", 1, "e1"), c = It("c", 3, "c1"), x = It("x", 3, "old");
        // Live holds the code bundle, e, c and x with md5 old; the staged version changes the md5
        // of x and of the code bundle and adds a, d, b, f and g.
        Live(code, e, c, x);
        AssetsMetaItem a = It("a", 1, "a1", 100, "b", "c"), d = It("d", 1, "d1", 200, "b", "a"), b = It("b", 3, "b1", 300, "a"), f = It("f", 1, "f1");
        Stage(50, a, d, b, c, e, f, It("g", 2, "g1"), It("x", 3, "new"),
            new AssetsMetaItem { load = 1, size = 5, file = code.file, bundleName = "code", md5 = "c1" });
        // f already sits in staging, so it is not queued.
        Put(Md5Path(f, true));

        var routes = Temp.LocalNeedDownload();

        // Only the load 1 bundles missing everywhere, a then d in meta order, plus their load 3
        // dependency b once, although both need it and b points back at a; c and e match the live
        // md5, g has load 2, and the new x and code bundle are not queued.
        Assert.Equal(new[] { "a.ab_u_a1", "d.ab_u_d1", "b.ab_u_b1" }, Names(routes));
        AssertRoute(a, routes[0]);
        AssertRoute(b, routes[2]);
        // The live x whose md5 changed is deleted, while the unchanged e and the code bundle,
        // despite its new md5, stay.
        Assert.False(File.Exists(Md5Path(x, false)));
        Assert.True(File.Exists(Md5Path(e, false)));
        Assert.True(File.Exists(Md5Path(code, false)));
    }

    [Fact]
    public void DiffWebQueuesStartBundlesAndTheirDependencies()
    {
        AssetsMetaItem x = It("x", 3, "old"), c = It("c", 3, "c1");
        Live(x, c);
        // With an empty staged meta nothing is queued, needData is cleared and the live x is left
        // in place.
        Stage(50);
        var list = new List<AssetsRouteInfo>();
        bool needData = true;
        Temp.DiffWebNeedDownload(ref list, ref needData);
        Assert.Empty(list);
        Assert.False(needData);
        Assert.True(File.Exists(Md5Path(x, false)));

        AssetsMetaItem a = It("a", 2, "a1", 10, "c"), s = It("s", 1, "s1");
        // a has load 2 and depends on c, which depends on h; k has load 3 and no dependents, s is
        // already staged and code/z has load 1.
        Temp.RefreshMetaConfig(Meta(a, It("c", 3, "c1", 10, "h"), It("h", 3, "h1"), It("k", 3, "k1"), s, It("code/z", 1, "z1")));
        Put(Md5Path(s, true));
        Temp.DiffWebNeedDownload(ref list, ref needData);
        // c's own dependency h is queued too.
        Assert.Equal(new[] { "a.ab_u_a1", "c.ab_u_c1", "h.ab_u_h1" }, Names(list));
        // c is queued even though the live sandbox already holds c1.
        AssertRoute(c, list[1]);
        Assert.True(needData);
        // Now that x is absent from the staged meta, its live file is deleted.
        Assert.False(File.Exists(Md5Path(x, false)));

        // Once a is live the list comes back empty, c and h included, and needData is cleared.
        Put(Md5Path(a, false));
        Temp.DiffWebNeedDownload(ref list, ref needData);
        Assert.Empty(list);
        Assert.False(needData);
    }

    [Fact]
    public void DeployRequestHonoursHotMaxSizeOrTakesTheZip()
    {
        Live(It("k", 3, "k1"));
        // l and m total 600000 + 448576 = 1048576 bytes, exactly 1024 × 1024, against a hotmaxsize
        // of 1; k matches the live copy and is not queued.
        AssetsMetaItem l = It("l", 3, "l2", 600000), m = It("m", 2, "m1", 448576);
        Stage(1, It("k", 3, "k1"), l, m);
        var list = new List<AssetsRouteInfo>();
        bool now = false;
        Temp.CheckDeployRequestConfig(null, ref list, ref now);
        Assert.Equal(new[] { "l.ab_u_l2", "m.ab_u_m1" }, Names(list));
        AssertRoute(l, list[0]);
        // At that total the download is flagged to start now.
        Assert.True(now);

        // n adds one byte, 1048577 in all, and now is cleared.
        Temp.RefreshMetaConfig(Meta(l, m, It("n", 3, "n1", 1)));
        list = new List<AssetsRouteInfo>();
        Temp.CheckDeployRequestConfig(null, ref list, ref now);
        Assert.Equal(3, list.Count);
        Assert.False(now);

        list = new List<AssetsRouteInfo>();
        // Given a zip, only the zip is queued and started now whatever its size, stored in staging
        // under its own file name with no md5 suffix.
        Temp.CheckDeployRequestConfig(new UpdateZipInfo { file = "zip/up_2.zip", md5 = "z9", size = 99999999, load = 3 }, ref list, ref now);
        var zip = list.Single();
        Assert.True(now);
        Assert.Equal((true, 99999999, "z9", 3), (zip.isZip, zip.size, zip.md5, zip.load));
        Assert.Equal(AssetDomain.SandboxTemp("zip/up_2.zip"), zip.sandboxPath);
        Assert.Equal(new[] { Cdn + "/android/zip/up_2.zip" }, zip.webUrl);
    }

    [Fact]
    public void CoverToSandboxPromotesStagedVersion()
    {
        AssetsMetaItem b1 = It("b", 3, "b1"), c = It("c", 3, "c1");
        Live(b1, c);
        AssetsMetaItem a = It("a", 1, "a1"), b2 = It("b", 3, "b2");
        Stage(50, a, b2, c);
        // Each staged bundle holds its md5 as text so the test can tell which copy ends up live;
        // solo_new.json lists lang/en.bytes with the MD5 of "abc".
        foreach (var i in new[] { a, b2, c }) Put(Md5Path(i, true), i.md5);
        Put(AssetDomain.SandboxTemp("lang/en.bytes"), "abc");
        Put(AssetDomain.SandboxTemp("solo_new.json"), "{\"files\":[{\"fileName\":\"lang/en.bytes\",\"md5\":\"900150983cd24fb0d6963f7d28e17f72\"}]}");
        byte[] newMeta = File.ReadAllBytes(AssetDomain.SandboxTemp("meta_new.bytes"));

        Assert.True(Temp.CoverToSandbox());

        Assert.Equal("a1", File.ReadAllText(Md5Path(a, false)));
        Assert.Equal("b2", File.ReadAllText(Md5Path(b2, false)));
        Assert.False(File.Exists(Md5Path(a, true)) || File.Exists(Md5Path(b2, true)));
        // c's live file keeps the "x" that Put wrote and is not replaced by the staged c1.
        Assert.Equal("x", File.ReadAllText(Md5Path(c, false)));
        Assert.Equal(Ver(2, "meta_new.bytes", "solo_new.json", "patch_new.bytes"), File.ReadAllBytes(AssetDomain.Sandbox("ver.json")));
        Assert.Equal(newMeta, File.ReadAllBytes(AssetDomain.Sandbox("meta_new.bytes")));
        Assert.False(File.Exists(AssetDomain.SandboxTemp("meta_new.bytes")));
        Assert.False(File.Exists(AssetDomain.Sandbox("meta_live.bytes")));
        Assert.True(File.Exists(AssetDomain.Sandbox("solo_new.json")));
        Assert.Equal("abc", File.ReadAllText(AssetDomain.Sandbox("lang/en.bytes")));
    }

    [Fact]
    public void CoverToSandboxRefusesWithoutStagedVerOrSetupBundle()
    {
        Live(It("b", 3, "b1"));
        byte[] liveVer = File.ReadAllBytes(AssetDomain.Sandbox("ver.json"));
        // No ver has been staged yet, so the cover is refused.
        Assert.False(Temp.CoverToSandbox());

        Stage(50, It("a", 1, "a1"), It("b", 3, "b2"));
        Put(AssetDomain.SandboxTemp("solo_new.json"), "{\"files\":[]}");
        // Setup bundle a (load 1) was never put in staging, so this is refused too and leaves the
        // live ver, the live meta and the staged meta untouched.
        Assert.False(Temp.CoverToSandbox());
        Assert.Equal(liveVer, File.ReadAllBytes(AssetDomain.Sandbox("ver.json")));
        Assert.True(File.Exists(AssetDomain.Sandbox("meta_live.bytes")));
        Assert.True(File.Exists(AssetDomain.SandboxTemp("meta_new.bytes")));
    }

    [Fact]
    public void HotFixFilesMoveFromStagingAndFailWhenMissing()
    {
        Live();
        AssetsMetaItem h1 = new AssetsMetaItem { load = 3, size = 1, file = "hotfix/a.bytes", bundleName = "ha", md5 = "h1" };
        AssetsMetaItem h2 = new AssetsMetaItem { load = 3, size = 1, file = "hotfix/b.bytes", bundleName = "hb", md5 = "h2" };
        Stage(50, h1, h2, It("d", 1, "d1"));
        Put(Md5Path(h1, true));
        // h2 is already live with its md5, so only h1 has to move; d is not a hotfix file and is
        // missing, yet the call succeeds.
        Put(Md5Path(h2, false));
        Assert.True(Temp.CoverHotFixDataToSandbox());
        Assert.True(File.Exists(Md5Path(h1, false)));
        Assert.False(File.Exists(Md5Path(h1, true)));

        // hotfix/c.bytes exists neither in staging nor live, and the call fails.
        Temp.RefreshMetaConfig(Meta(h1, new AssetsMetaItem { load = 3, size = 1, file = "hotfix/c.bytes", bundleName = "hc", md5 = "h3" }));
        Assert.False(Temp.CoverHotFixDataToSandbox());
    }

    [Fact]
    public void TempVerAndMetasAreCopiedToSandbox()
    {
        Live();
        Stage(50, It("a", 1, "a1"));
        Put(AssetDomain.SandboxTemp("patch_new.bytes"), "patch");
        Put(AssetDomain.SandboxTemp("solo_new.json"), "{\"files\":[]}");

        Temp.CoverTempVerToSandbox();

        foreach (string f in new[] { "ver.json", "meta_new.bytes", "patch_new.bytes", "solo_new.json" })
        {
            // The staging copies are read after the call, so they must remain: the files are
            // copied, not moved.
            Assert.Equal(File.ReadAllBytes(AssetDomain.SandboxTemp(f)), File.ReadAllBytes(AssetDomain.Sandbox(f)));
        }
    }
}
