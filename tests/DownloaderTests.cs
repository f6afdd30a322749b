/*
 * These tests run WebLoaderManagerStart against an HTTP server on loopback. The server's per-path
 * dictionaries script each reply: a missing file, a failing status, a half-sent body held until
 * released, or a trickled one. Its Log records each request's path and Range header. Each test
 * adds tasks, then polls with Until, which ticks the engine loop so main-thread callbacks and
 * progress fire. It then checks the Res counters, sandbox and temp files, request counts, and the
 * "[Report] " log lines gathered by OnLog. The constructor clears the manager singleton so each
 * test gets a fresh manager; Dispose unhooks logging and stops the server.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Fennetro.Resource;
using UnityEngine;
using Xunit;

public class DownloaderTests : EngineTest
{
    /// <summary>
    /// A new server, and a new port, for each test instance, since xUnit builds the class once per
    /// test.
    /// </summary>
    readonly FileServer _srv = new FileServer();
    /// <summary>
    /// A concurrent queue, because report lines can be logged from download threads.
    /// </summary>
    readonly ConcurrentQueue<string> _reports = new ConcurrentQueue<string>();
    readonly WebLoaderManagerStart _mgr;

    public DownloaderTests()
    {
        // Each download blocks a pool thread for its whole length; spare threads keep a small CI box from starving.
        ThreadPool.GetMinThreads(out int workers, out int io);
        // Math.Max keeps any higher existing minimum; only the worker count is raised.
        ThreadPool.SetMinThreads(Math.Max(workers, 16), io);
        SetStatic(typeof(Singleton<WebLoaderManagerStart>), "s_Instance", null);
        Application.logMessageReceived += OnLog;
        Boot();
        _mgr = WebLoaderManagerStart.Instance;
    }

    public override void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        _srv.Dispose();
        base.Dispose();
    }

    void OnLog(string text, string stack, LogType type)
    {
        if (text != null && text.StartsWith("[Report] ")) _reports.Enqueue(text);
    }

    [Fact]
    public void AddDownloadsThroughTempFileIntoPlace()
    {
        byte[] data = Bytes(200_000, 1);
        string url = Serve("a.ab", data);
        _srv.Gates["a.ab"] = new ManualResetEventSlim();
        string path = AssetDomain.Sandbox("a.ab");
        string temp = Application.persistentDataPath + "/bundles/download_temp/a.ab_u_m1";
        var r = new Res();

        _mgr.Add(new[] { url }, path, "m1", data.Length, 3, false, r.Cb);
        Until(() => File.Exists(temp), "temp file");
        Assert.False(File.Exists(path));
        _srv.Gates["a.ab"].Set();
        Until(() => r.Count == 1, "callback");

        Assert.True(r.Ok);
        Assert.Equal(temp, r.Task.FileTempMd5Path);
        Assert.Equal(data, File.ReadAllBytes(path));
        Assert.False(File.Exists(temp));
    }

    [Fact]
    public void AddReportsExistingFileAtOnceAndLoadsEmptyPathIntoMemory()
    {
        string have = AssetDomain.Sandbox("have.ab");
        File.WriteAllBytes(have, new byte[] { 7 });
        var h = new Res();
        _mgr.Add(new[] { _srv.Url("have.ab") }, have, "", 1, 3, false, h.Cb);
        Assert.Equal(1, h.Count);
        Assert.True(h.Ok);

        byte[] data = Bytes(70_000, 2);
        var m = new Res();
        // An empty path loads into memory: the bytes come back through the callback and no temp
        // file is left.
        _mgr.Add(new[] { Serve("mem.json", data) }, "", "", data.Length, 3, false, m.Cb);
        Until(() => m.Count == 1, "memory load");

        Assert.True(m.Ok);
        Assert.Equal(data, m.Data);
        Assert.Empty(Directory.GetFiles(_mgr.tempDirPath));
        Assert.Equal(0, Requests("have.ab"));
    }

    [Fact]
    public void AddGroupReportsProgressAndFinishesMoreTasksThanLoaders()
    {
        var tasks = new List<LoaderTaskStart>();
        long total = 0;
        for (int i = 0; i < 7; i++)
        {
            byte[] d = Bytes(40_000 + i, 10 + i);
            _srv.Slow["g" + i] = true;
            tasks.Add(Task(Serve("g" + i, d), "g/g" + i, d.Length));
            total += d.Length;
        }
        var progress = new ConcurrentQueue<(float rate, long total, long loaded)>();
        int finished = 0;
        bool finishOk = false;

        _mgr.AddGroup(tasks, (r, s, t, l) => progress.Enqueue((r, t, l)), ok => { finished++; finishOk = ok; }, null);
        Until(() => finished > 0, "group finish");
        Frames(3);

        Assert.Equal(1, finished);
        Assert.True(finishOk);
        for (int i = 0; i < 7; i++)
        {
            Assert.Equal(_srv.Files["g" + i], File.ReadAllBytes(tasks[i].filePath));
            Assert.Equal(1, Requests("g" + i));
        }
        Assert.NotEmpty(progress);
        Assert.All(progress, p =>
        {
            // Every report carries the whole group's byte total, a loaded count within 1..total,
            // and a rate above 0 and at most 1.
            Assert.Equal(total, p.total);
            Assert.InRange(p.loaded, 1, total);
            Assert.InRange(p.rate, 0.001f, 1f);
        });
    }

    [Fact]
    public void StartLoadResumesPartialKeepsWholeAndRefetchesOversizedTemp()
    {
        byte[] data = Bytes(100_000, 3);
        string[] names = { "part", "whole", "big" };
        var res = names.ToDictionary(n => n, n => new Res());
        File.WriteAllBytes(TempOf("part"), data.Take(30_000).ToArray());
        File.WriteAllBytes(TempOf("whole"), data);
        File.WriteAllBytes(TempOf("big"), Bytes(120_000, 4));

        foreach (string n in names)
            _mgr.Add(new[] { Serve(n, data) }, AssetDomain.Sandbox(n), "m", data.Length, 3, false, res[n].Cb);
        Assert.Equal(1, res["whole"].Count);
        Until(() => res.Values.All(r => r.Count == 1), "three tasks");

        foreach (string n in names)
        {
            Assert.True(res[n].Ok);
            Assert.Equal(data, File.ReadAllBytes(AssetDomain.Sandbox(n)));
            Assert.False(File.Exists(TempOf(n)));
        }
        Assert.Equal(new[] { "bytes=30000-" }, Ranges("part"));
        Assert.Equal(new string[] { null }, Ranges("big"));
        Assert.Equal(0, Requests("whole"));
    }

    [Fact]
    public void FailingUrlFallsOverToMirrorAnd404EndsTask()
    {
        byte[] data = Bytes(5000, 5);
        string good = Serve("m.ab", data);
        _srv.Fail["bad/m.ab"] = 0;
        var mirrored = new Res();
        var missing = new Res();

        _mgr.Add(new[] { _srv.Url("bad/m.ab"), good }, AssetDomain.Sandbox("m.ab"), "", data.Length, 3, false, mirrored.Cb);
        _mgr.Add(new[] { _srv.Url("none.ab"), good }, AssetDomain.Sandbox("none.ab"), "", 10, 3, false, missing.Cb);
        Until(() => mirrored.Count == 1 && missing.Count == 1, "both tasks");

        Assert.True(mirrored.Ok);
        Assert.Equal(data, File.ReadAllBytes(AssetDomain.Sandbox("m.ab")));
        Assert.Equal(1, Requests("bad/m.ab"));
        Assert.Equal(1, Requests("m.ab"));
        // The code counts a 404 as done: no retry, no mirror, no file.
        Assert.True(missing.Ok);
        Assert.Equal(1, Requests("none.ab"));
        Assert.False(File.Exists(AssetDomain.Sandbox("none.ab")));
        // One report per failure (the closed connection and the 404), each starting with code 1012
        // and naming the URL in use.
        Assert.Equal(2, _reports.Count);
        Assert.All(_reports, r => Assert.StartsWith("[Report] 1012 ", r));
        Assert.Contains(_reports, r => r.Contains("curUrl:" + _srv.Url("bad/m.ab") + " "));
        Assert.Contains(_reports, r => r.Contains("curUrl:" + _srv.Url("none.ab") + " "));
    }

    [Fact]
    public void ExhaustedRetriesFailTaskAndGroupReportingEachFailure()
    {
        byte[] d = Bytes(3000, 6);
        _srv.Fail["down.ab"] = 500;
        var failed = new Res();
        var tasks = new List<LoaderTaskStart>
        {
            Task(Serve("ok.ab", d), "ok.ab", d.Length),
            Task(_srv.Url("down.ab"), "down.ab", 10),
        };
        // Per-task results are taken from the task's own onLoadOver event, because AddGroup gets
        // only a finish callback.
        tasks[1].onLoadOver += failed.Cb;
        bool? finish = null;

        _mgr.AddGroup(tasks, null, ok => finish = ok, null);
        Until(() => finish != null, "group finish");

        Assert.False(finish.Value);
        Assert.Equal(1, failed.Count);
        Assert.False(failed.Ok);
        Assert.Equal(d, File.ReadAllBytes(AssetDomain.Sandbox("ok.ab")));
        Assert.Equal(WebLoaderManagerStart.maxRetryCount + 1, Requests("down.ab"));
        Assert.Equal(WebLoaderManagerStart.maxRetryCount + 1,
            _reports.Count(r => r.StartsWith("[Report] 1012 ") && r.Contains("down.ab")));
        Assert.False(File.Exists(AssetDomain.Sandbox("down.ab")));
    }

    [Fact]
    public void ZipTaskUnpacksUnderTargetFolderAndDropsTemp()
    {
        byte[] zip = Zip(("a.txt", "alpha"), ("sub/b.txt", "beta"));
        LoaderTaskStart task = Task(Serve("pack.zip", zip), null, zip.Length);
        task.filePath = AssetDomain.SandboxTemp("pack.zip");
        task.md5 = "z";
        task.isZip = true;
        var unzip = new List<float>();
        bool? finish = null;

        _mgr.AddGroup(new List<LoaderTaskStart> { task }, null, ok => finish = ok, (r, s, t, l) => unzip.Add(r));
        Until(() => finish != null, "zip task");

        string dir = Application.persistentDataPath + "/bundles_temp/";
        Assert.True(finish.Value);
        Assert.Equal("alpha", File.ReadAllText(dir + "a.txt"));
        Assert.Equal("beta", File.ReadAllText(dir + "sub/b.txt"));
        Assert.Equal(new[] { 0.5f, 1f }, unzip);
        Assert.False(File.Exists(task.FileTempMd5Path));
        Assert.False(File.Exists(task.filePath));
    }

    [Fact]
    public void AddJoinsLoadingAndWaitingTasksAndPromotesSilentOne()
    {
        Res[] held = Hold();
        Serve("w.ab", Bytes(900, 7));
        Serve("s.ab", Bytes(800, 8));
        Res h0 = new Res(), w1 = new Res(), w2 = new Res(), s1 = new Res(), s2 = new Res();

        AddFile("h0", h0);
        AddFile("w.ab", w1);
        AddFile("w.ab", w2);
        _mgr.Add(new[] { _srv.Url("s.ab") }, AssetDomain.Sandbox("s.ab"), "", 800, 3, false, s1.Cb, null, true);
        AddFile("s.ab", s2);
        ReleaseAll();
        Until(() => held.All(r => r.Count == 1) && new[] { h0, w1, w2, s1, s2 }.All(r => r.Count == 1), "all");

        Assert.Same(held[0].Task, h0.Task);
        Assert.Same(w1.Task, w2.Task);
        Assert.Same(s1.Task, s2.Task);
        Assert.False(s1.Task.isSilent);
        Assert.True(new[] { h0, w1, s1 }.All(r => r.Ok));
        foreach (string p in new[] { "h0", "w.ab", "s.ab" }) Assert.Equal(1, Requests(p));
    }

    [Fact]
    public void OnStopWaitTaskDropsOneOrderAndClearEmptiesQueues()
    {
        Res[] held = Hold();
        foreach (string n in new[] { "a", "b", "s", "c", "d" }) Serve(n, Bytes(500, n[0]));
        Res a = new Res(), b = new Res(), s = new Res(), c = new Res(), d = new Res();
        _mgr.Add(new[] { _srv.Url("a") }, AssetDomain.Sandbox("a"), "", 500, (int)AssetsMetaDefine.LoadOrder.Setup, false, a.Cb);
        _mgr.Add(new[] { _srv.Url("b") }, AssetDomain.Sandbox("b"), "", 500, (int)AssetsMetaDefine.LoadOrder.Normal, false, b.Cb);
        _mgr.Add(new[] { _srv.Url("s") }, AssetDomain.Sandbox("s"), "", 500, (int)AssetsMetaDefine.LoadOrder.Setup, false, s.Cb, null, true);

        List<string> working = _mgr.OnStopWaitTask(AssetsMetaDefine.LoadOrder.Normal);
        // Sorted on both sides, since loaders hold no fixed order.
        Assert.Equal(Enumerable.Range(0, 5).Select(i => AssetDomain.Sandbox("h" + i)).OrderBy(x => x), working.OrderBy(x => x));
        _srv.Gates["h0"].Set();
        Until(() => a.Count == 1, "setup task after stop");
        Frames(2);
        // c is gated so it is still loading when Clear runs; Clear drops the waiting d, while c
        // finishes normally.
        _srv.Gates["c"] = new ManualResetEventSlim();
        AddFile("c", c);
        Until(() => Requests("c") == 1, "c started");
        AddFile("d", d);
        WebLoaderManagerStart.Clear();
        ReleaseAll();
        Until(() => held.All(r => r.Count == 1) && c.Count == 1, "held tasks");
        Frames(3);

        Assert.True(a.Ok && c.Ok);
        Assert.Equal(0, b.Count + s.Count + d.Count);
        Assert.Equal(0, Requests("b") + Requests("s") + Requests("d"));
    }

    // Fills the five loaders with downloads the server holds half-way until released.
    Res[] Hold()
    {
        // Each gate is set before the add, so the server holds the body; waiting for all five
        // requests means every loader is busy.
        var res = new Res[5];
        for (int i = 0; i < 5; i++)
        {
            Serve("h" + i, Bytes(20_000, 20 + i));
            _srv.Gates["h" + i] = new ManualResetEventSlim();
            AddFile("h" + i, res[i] = new Res());
        }
        Until(() => Enumerable.Range(0, 5).All(i => Requests("h" + i) == 1), "held loads");
        return res;
    }

    void AddFile(string name, Res r)
    {
        // The file must be served first: its byte length is read from the server's table as the
        // task size.
        _mgr.Add(new[] { _srv.Url(name) }, AssetDomain.Sandbox(name), "", _srv.Files[name].Length, 3, false, r.Cb);
    }

    void ReleaseAll()
    {
        // Setting an already set gate has no effect, so releasing every gate is harmless.
        foreach (var g in _srv.Gates.Values) g.Set();
    }

    LoaderTaskStart Task(string url, string file, int size)
    {
        // A null file leaves filePath null, for the caller to set to another root, as the zip test
        // does.
        return new LoaderTaskStart { url = new[] { url }, filePath = file == null ? null : AssetDomain.Sandbox(file), md5 = "", size = size, load = 3 };
    }

    /// <summary>
    /// The temp name the manager uses for md5 "m", as in the Add calls of the resume test.
    /// </summary>
    string TempOf(string name) => _mgr.tempDirPath + "/" + name + "_u_m";

    string Serve(string name, byte[] data)
    {
        _srv.Files[name] = data;
        return _srv.Url(name);
    }

    /// <summary>
    /// Counts every request received, including ones answered with an error or closed with no
    /// reply.
    /// </summary>
    int Requests(string path) => _srv.Log.Count(r => r.Path == path);

    string[] Ranges(string path) => _srv.Log.Where(r => r.Path == path).Select(r => r.Range).ToArray();

    /// <summary>
    /// Each pass steps the engine loop by 0.02 s so callbacks queued for the main thread run. The
    /// wait fails after 20 s with the name of what it awaited.
    /// </summary>
    static void Until(Func<bool> done, string what)
    {
        var sw = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(sw.ElapsedMilliseconds < 20_000, "timed out waiting for " + what);
            EngineLoop.Tick(0.02f);
            Thread.Sleep(5);
        }
    }

    static byte[] Bytes(int n, int seed)
    {
        var b = new byte[n];
        // A fixed seed gives the same bytes each run, and different seeds keep files apart.
        new System.Random(seed).NextBytes(b);
        return b;
    }

    static byte[] Zip(params (string name, string text)[] entries)
    {
        var ms = new MemoryStream();
        // leaveOpen keeps the stream usable; the archive must be disposed first so its directory
        // is written before ToArray.
        using (var z = new ZipArchive(ms, ZipArchiveMode.Create, true))
            foreach (var (name, text) in entries)
                using (var w = new StreamWriter(z.CreateEntry(name).Open())) w.Write(text);
        return ms.ToArray();
    }

    sealed class Res
    {
        /// <summary>
        /// Callbacks may run on other threads: the count is raised atomically after the other
        /// fields are set, and read with Volatile.
        /// </summary>
        int _count;
        public bool Ok;
        public byte[] Data;
        public LoaderTaskStart Task;
        public int Count => Volatile.Read(ref _count);

        public void Cb(bool ok, byte[] data, LoaderTaskStart task, string[] url)
        {
            Ok = ok;
            Data = data;
            Task = task;
            Interlocked.Increment(ref _count);
        }
    }

    // HTTP/1.1 file server on 127.0.0.1: Range gives 206 with the rest, unknown paths 404; a path in
    // Fail answers that status (0 closes the connection), in Gates sends half and waits, in Slow trickles.
    sealed class FileServer : IDisposable
    {
        public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
        public readonly ConcurrentDictionary<string, int> Fail = new ConcurrentDictionary<string, int>();
        public readonly ConcurrentDictionary<string, ManualResetEventSlim> Gates = new ConcurrentDictionary<string, ManualResetEventSlim>();
        public readonly ConcurrentDictionary<string, bool> Slow = new ConcurrentDictionary<string, bool>();
        /// <summary>
        /// One entry per request, with the raw Range header value or null.
        /// </summary>
        public readonly ConcurrentQueue<(string Path, string Range)> Log = new ConcurrentQueue<(string, string)>();
        readonly TcpListener _listener;
        readonly Thread _accept;
        readonly List<Thread> _workers = new List<Thread>();
        readonly int _port;

        public FileServer()
        {
            // The game takes any error text holding "404" for a missing file, so the port must not.
            do
            {
                _listener?.Stop();
                _listener = new TcpListener(IPAddress.Loopback, 0);
                _listener.Start();
                _port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            } while (_port.ToString().Contains("404"));
            _accept = new Thread(Accept) { IsBackground = true };
            _accept.Start();
        }

        public string Url(string path) => "http://127.0.0.1:" + _port + "/" + path;

        void Accept()
        {
            // One thread per connection; stopping the listener makes AcceptTcpClient throw, which
            // ends the loop.
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                var t = new Thread(() => Serve(client)) { IsBackground = true };
                lock (_workers) _workers.Add(t);
                t.Start();
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = client.SendTimeout = 20_000;
                    NetworkStream s = client.GetStream();
                    var head = new StringBuilder();
                    // Reads the head one byte at a time until the blank line, so no body bytes are
                    // consumed; a closed stream ends the request.
                    while (!head.ToString().EndsWith("\r\n\r\n"))
                    {
                        int b = s.ReadByte();
                        if (b < 0) return;
                        head.Append((char)b);
                    }
                    string[] lines = head.ToString().Split("\r\n");
                    // The path is the request target with its leading slash removed and
                    // percent-escapes decoded.
                    string path = Uri.UnescapeDataString(lines[0].Split(' ')[1].TrimStart('/'));
                    string range = lines.FirstOrDefault(l => l.StartsWith("Range:", StringComparison.OrdinalIgnoreCase))?.Substring(6).Trim();
                    Log.Enqueue((path, range));

                    int code = Files.ContainsKey(path) ? 200 : 404;
                    // A Fail entry overrides the status even for a served file; 0 ends the
                    // connection with no reply.
                    if (Fail.TryGetValue(path, out int fail)) code = fail;
                    if (code == 0) return;
                    if (code != 200)
                    {
                        Write(s, "HTTP/1.1 " + code + " Error\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                        return;
                    }
                    byte[] data = Files[path];
                    // For example, "bytes=30000-" of 100000 bytes gives from = 30000. That
                    // produces a 206 with "bytes 30000-99999/100000" and a length of 70000; with
                    // no Range, from is 0 and the reply is a plain 200.
                    int from = range == null ? 0 : int.Parse(range.Substring("bytes=".Length).TrimEnd('-'));
                    Write(s, (from > 0 ? "HTTP/1.1 206 Partial Content\r\nContent-Range: bytes " + from + "-" + (data.Length - 1) + "/" + data.Length : "HTTP/1.1 200 OK")
                        + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + (data.Length - from) + "\r\nConnection: close\r\n\r\n");
                    // For a 20000-byte file with no Range, half is 10000: that much is sent, then
                    // the gate is awaited.
                    int half = from + (data.Length - from) / 2;
                    if (Gates.TryGetValue(path, out var gate))
                    {
                        s.Write(data, from, half - from);
                        s.Flush();
                        // The timeout keeps a gate that is never released from blocking the worker
                        // past 20 s.
                        gate.Wait(20_000);
                        s.Write(data, half, data.Length - half);
                    }
                    else if (Slow.ContainsKey(path))
                    {
                        // n rounds up a quarter of the rest, so a 40000-byte file goes in four
                        // 10000-byte pieces 30 ms apart.
                        for (int at = from, n = (data.Length - from + 3) / 4; at < data.Length; at += n)
                        {
                            s.Write(data, at, Math.Min(n, data.Length - at));
                            s.Flush();
                            Thread.Sleep(30);
                        }
                    }
                    else
                    {
                        s.Write(data, from, data.Length - from);
                    }
                    s.Flush();
                    // Closing the send side marks the end of the body for the client.
                    client.Client.Shutdown(SocketShutdown.Send);
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        /// <summary>
        /// Header text is ASCII, so one byte per character.
        /// </summary>
        static void Write(Stream s, string text)
        {
            byte[] b = Encoding.ASCII.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        public void Dispose()
        {
            // Stopping the listener ends Accept; setting every gate frees workers still waiting,
            // and the joins give each thread up to 5 s.
            _listener.Stop();
            foreach (var g in Gates.Values) g.Set();
            _accept.Join(5000);
            Thread[] workers;
            lock (_workers) workers = _workers.ToArray();
            foreach (var t in workers) t.Join(5000);
        }
    }
}
